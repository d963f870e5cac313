/*
 * Finishes the current phase when a board-fill-finish flag is added to a game entity. The first
 * collected entity is marked consumed and destroyed, and a phase-finish command is issued for
 * whatever the game-state context holds as the current phase.
 */
using System.Collections.Generic;
using Entitas;
using ZalvaNexLogic;

namespace TelleFen
{
    public sealed class SetupBoardFinishedPhaseLogicSystem : ReactiveSystem<GameEntity>
    {
        readonly GameStateContext _gameStateContext;

        public SetupBoardFinishedPhaseLogicSystem(Contexts contexts) : base(contexts.game)
        {
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.BoardFillFinish.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            // Every addition is accepted; only the first entity of a batch is used below.
            return true;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            var command = entities[0];

            command.isConsumed = true;
            command.isDestroyed = true;

            _gameStateContext.CreatePhaseFinishCommand(_gameStateContext.currentPhase.entity);
        }
    }
}
