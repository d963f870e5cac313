/*
 * Starts the board-setup phase when it is activated by creating a board-initialize command in the
 * game context that carries the current board id. The phase is finished elsewhere, by
 * SetupBoardFinishedPhaseLogicSystem once board filling reports completion.
 */
using System.Collections.Generic;
using Entitas;
using ZalvaNexLogic;

namespace TelleFen
{
    public sealed class SetupBoardPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameContext _gameContext;

        public SetupBoardPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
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
                && entity.phase.id.Equals(PhaseSchema.KeySetupBoard);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            var phaseEntity = entities[0];

            createBoardInitializeCommand();
        }

        void createBoardInitializeCommand()
        {
            var command = _gameContext.CreateEntity();
            command.AddBoardInitialize(GetCurrentBoardId());
            command.isCommand = true;
        }

        /// <summary>
        /// Falls back to an empty id when the game context holds no current level board.
        /// </summary>
        string GetCurrentBoardId()
        {
            return _gameContext.hasCurrentLevelBoard ? _gameContext.currentLevelBoard.currentBoardId : string.Empty;
        }
    }
}
