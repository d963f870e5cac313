/*
 * Turns a collision between a stage tile and a tile collector into a collect command. Added
 * collisions are filtered down to live, uncollected stage tiles whose collision partner carries
 * collector data. Each such tile is then flagged collected, and a TileCollect command is created
 * with the collector and a perfect flag.
 */
using System;
using System.Collections.Generic;
using Entitas;
using Entitas.Unity;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// A falling tile that touches a tile collector is collected by it; a perfect collect is one
    /// of the collector's double-point types and colours.
    /// </summary>
    public sealed class TileCollectorSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public TileCollectorSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Collision.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.hasTile && entity.isStageElement && !entity.isCollected && !entity.isDestroyed &&
                   entity.hasCollision && entity.collision.other != null && entity.collision.other.hasTileCollectorData;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var tile in entities)
            {
                var collector = tile.collision.other;
                var data = collector.tileCollectorData;
                // Perfect when either list holds the tile's value; a null list counts as no match,
                // so a collector with both lists null never gives a perfect collect.
                bool perfect = (data.doublePointTileTypes != null && data.doublePointTileTypes.Contains(tile.tile.type)) ||
                               (data.doublePointTileColors != null && data.doublePointTileColors.Contains(tile.tile.color));
                // Flagging the tile before creating the command makes Filter reject it on any
                // later collision, so one tile yields one collect command.
                tile.isCollected = true;
                _context.CreateTileCollectCommand(tile, collector, perfect);
            }
        }
    }
}
