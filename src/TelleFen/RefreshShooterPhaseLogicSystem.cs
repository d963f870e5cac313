/*
 * Starts the shooter-refresh phase when it is activated by putting a shooter-refresh command
 * entity into the game context. The phase stays open until RefreshShooterPhaseFinishedLogicSystem
 * sees that flag removed and issues the phase-finish command.
 */
using System.Collections.Generic;
using Entitas;
using ZalvaNexLogic;

namespace TelleFen
{
    public sealed class RefreshShooterPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameContext _gameContext;

        public RefreshShooterPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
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
                                   && entity.phase.id.Equals(PhaseSchema.KeyshooterRefresh);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            var phaseEntity = entities[0];

            createShooterRefreshCommand();
        }

        /// <summary>
        /// The command carries both the shooter-refresh flag and the generic command flag on one
        /// new entity.
        /// </summary>
        void createShooterRefreshCommand()
        {
            var command = _gameContext.CreateEntity();
            command.isShooterRefresh = true;
            command.isCommand = true;
        }
    }
}
