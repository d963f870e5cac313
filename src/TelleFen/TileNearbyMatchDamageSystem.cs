/*
 * Applies delayed nearby-match damage. When a tile carrying NearbyMatched loses its Delay, it
 * takes the stored damage, drops NearbyMatched, and clears NotReady so other systems treat it as
 * settled again.
 */
using Entitas;
using ZalvaNex;
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
    public sealed class TileNearbyMatchDamageSystem : ReactiveSystem<GameEntity>
    {
        readonly GameContext _context;

        public TileNearbyMatchDamageSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Delay.Removed());
        }

        protected override bool Filter(GameEntity entity)
        {
            // Tiles whose Delay was removed for other reasons, or that are no longer tiles, are
            // ignored.
            return entity.hasTile && entity.hasNearbyMatched;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (GameEntity tileEntity in entities)
            {
                // A Delay added again before this runs leaves the tile waiting for its next
                // removal, keeping its NearbyMatched and NotReady flags.
                if (!tileEntity.hasDelay)
                {
                    tileEntity.ApplyDamage(tileEntity.nearbyMatched.damage);
                    tileEntity.RemoveNearbyMatched();
                    tileEntity.isNotReady = false;
                }
            }
        }
    }
}
