/*
 * When a more-less tile is matched, this system adds its Amount to the game-state move counter. It
 * then creates a separate entity with a 1.8 delay and the DelayedAddMoves flag. The matched tile
 * is made non-detachable in every case.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class MoreLessTileMatchSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _gameContext;
        private readonly GameStateContext _gameStateContext;

        public MoreLessTileMatchSystem(Contexts contexts) : base(contexts.game)
        {
            _gameContext = contexts.game;
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Matched.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.hasTile && entity.isMoreLessTile;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            if (entities != null && entities.Count > 0)
            {
                foreach (var entity in entities)
                {
                    applyMoreLessActions(entity);

                    // Applied whether or not the tile had an Amount.
                    entity.isDetachable = false;
                }
            }
        }

        private void applyMoreLessActions(GameEntity entity)
        {
            if (entity.hasAmount)
            {
                // For example, 10 moves and an amount of 3 give 13; the change takes effect
                // immediately through ReplaceMoves.
                int updatedMoves = _gameStateContext.moves.count + entity.amount.value;

                _gameStateContext.ReplaceMoves(updatedMoves);

                // The delayed entity only carries the flag and the delay; it holds no reference to
                // the tile or the amount.
                GameEntity delayedEntity = _gameContext.CreateEntity();
                delayedEntity.AddDelay(1.8f);
                delayedEntity.isDelayedAddMoves = true;
            }
        }
    }
}
