/*
 * Starts the next-board phase when it is activated by adding a next-board-initialize command to
 * the game context. SetupNextBoardFinishedPhaseLogicSystem finishes the phase once that flag is
 * removed, provided the next-board phase is still current.
 */
using System.Collections.Generic;
using Entitas;
using ZalvaNexLogic;

namespace TelleFen
{
    public sealed class SetupNextBoardPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameContext _gameContext;

        public SetupNextBoardPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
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
                                   && entity.phase.id.Equals(PhaseSchema.KeySetUpNextBoard);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            var phaseEntity = entities[0];

            createNextBoardInitializeCommand();
        }

        /// <summary>
        /// The next-board-initialize flag and the generic command flag are set on one new entity.
        /// </summary>
        void createNextBoardInitializeCommand()
        {
            var command = _gameContext.CreateEntity();
            command.isNextBoardInitialize = true;
            command.isCommand = true;
        }
    }
}
