/*
 * For each new TileMatch whose tile is attached to a cell, takes that cell's neighbours at
 * distance 1 on the active board and issues a layer destroy command for each active, not yet
 * destroyed blocker layer on the tiles attached to them.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// A match next to a tile under a blocker layer breaks that layer.
    /// </summary>
    public sealed class BlockerLayerMatchSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public BlockerLayerMatchSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.TileMatch.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            var tile = entity.hasTileMatch ? entity.tileMatch.tile : null;
            // Entities whose matched tile is not attached to a cell entity are filtered out, so
            // Execute can follow tile.attached.entity without null checks.
            return tile != null && tile.hasAttached && tile.attached.entity != null && tile.attached.entity.isCell;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            // With no level, no active board entity or no Board on it, the whole batch is dropped.
            var board = _context.hasLevel && _context.level.activeBoardEntity != null && _context.level.activeBoardEntity.hasBoard
                ? _context.level.activeBoardEntity.board.instance : null;
            if (board == null)
            {
                return;
            }
            // Shared over the whole batch, so a layer next to several matches gets one command.
            var broken = new HashSet<GameEntity>();
            foreach (var e in entities)
            {
                foreach (var cell in board.GetCellNeighbours(e.tileMatch.tile.attached.entity, 1, false))
                {
                    var tile = cell != null && cell.hasAttached ? cell.attached.entity : null;
                    // Empty neighbour slots, cells without a tile and tiles without a layer list
                    // are skipped.
                    if (tile == null || !tile.hasTileLayerList || tile.tileLayerList.tileLayers == null)
                    {
                        continue;
                    }
                    foreach (var layer in tile.tileLayerList.tileLayers)
                    {
                        // broken.Add is evaluated last and returns false for a layer already
                        // queued, which stops a second command.
                        if (layer != null && layer.isBlockerLayer && layer.isActive && !layer.isLayerDestroyed && broken.Add(layer))
                        {
                            _context.CreateLayerDestroyCommand(layer);
                        }
                    }
                }
            }
        }
    }
}
