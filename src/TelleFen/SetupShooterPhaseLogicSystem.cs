/*
 * Starts the shooter-setup phase when it is activated by adding a shooter-initialize command to
 * the game context. The phase remains open until SetupShooterFinishedPhaseLogicSystem sees that
 * flag removed and issues the finish.
 */
using System.Collections.Generic;
using Entitas;
using ZalvaNexLogic;

namespace TelleFen
{
    public sealed class SetupShooterPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameContext _gameContext;

        public SetupShooterPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _gameContext = contexts.game;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && !entity.isFinished
                                   && entity.phase.id.Equals(PhaseSchema.KeySetupShooter);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            var phaseEntity = entities[0];

            createShooterInitializeCommand();
        }

        /// <summary>
        /// The shooter-initialize flag and the generic command flag are set on one new entity.
        /// </summary>
        void createShooterInitializeCommand()
        {
            var command = _gameContext.CreateEntity();
            command.isShooterInitialize = true;
            command.isCommand = true;
        }
    }
}
