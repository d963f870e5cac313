/*
 * Once a mimetic V2 tile that still holds NearbyMatched loses its Delay, this system makes the
 * tile ready again and removes NearbyMatched. It then requests one isolated-island search for the
 * whole batch.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class MimeticV2TileMatchActionsSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _gameContext;

        public MimeticV2TileMatchActionsSystem(Contexts contexts) : base(contexts.game)
        {
            _gameContext = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Delay.Removed());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.isMimeticV2Tile && entity.hasNearbyMatched && !entity.isDestroyed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach(var entity in entities)
            {
                // Re-checked because a Delay may have been added back between collection and
                // execution.
                if (!entity.hasDelay && entity.hasNearbyMatched)
                {
                    entity.isNotReady = false;
                    entity.RemoveNearbyMatched();
                }
            }

            // Issued once per Execute, with no symbol and a zero position.
            _gameContext.CreateFindIsolatedIslandCommand(null, Vector3.zero);
        }
    }
}
