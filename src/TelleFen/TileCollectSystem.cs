/*
 * Handles TileCollect commands. It marks the tile collected and creates a destroy command for it.
 * The command asks for an effect only when the collecting entity's collector data is a tile
 * destroyer. The command is then marked consumed.
 */
using System;
using System.Collections.Generic;
using Entitas;
using Entitas.Unity;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// A collected tile leaves the game: it is destroyed, and by a destroying collector with its
    /// effect.
    /// </summary>
    public sealed class TileCollectSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public TileCollectSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.TileCollect.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            // Commands already consumed, or with no tile, are skipped, so each tile is collected
            // only once per command.
            return !entity.isConsumed && entity.tileCollect.tileEntity != null;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                var tile = e.tileCollect.tileEntity;
                var collector = e.tileCollect.collectorEntity;
                // A null collector, or one without collector data, means the tile is destroyed
                // with no effect.
                bool withEffect = collector != null && collector.hasTileCollectorData && collector.tileCollectorData.isTileDestroyer;
                tile.isCollected = true;
                _context.CreateTileDestroyCommand(tile, withEffect);
                // The command is only marked consumed, not destroyed; Filter then rejects it if it
                // is collected again.
                e.isConsumed = true;
            }
        }
    }
}
