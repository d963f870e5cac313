/*
 * Spreads damage from a matched explosive tile to the tiles around its cell, chaining through
 * other explosive tiles. For each newly matched explosive tile that is not isolated matched and
 * can apply special actions, it collects neighbour cells within the tile's own range. Eligible
 * tiles either take extra damage if already matched or get a delayed matched command. An unmatched
 * explosive neighbour is processed recursively, and wasActionApplied stops a tile from being
 * expanded twice.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class ExplosiveTileMatchSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;
        private bool useOldBehaviour;

        public ExplosiveTileMatchSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Matched.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.hasTile && entity.isExplosiveTile;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            if (entities != null && entities.Count > 0)
            {
                foreach (var entity in entities)
                {
                    if(!entity.isIsolatedMatched && entity.canApplySpecialActions)
                    {
                        entity.isDetachable = false;
                        // The delay passed is the tile's own Delay value, or 0 when it has none.
                        applyExplosiveActions(entity, entity.hasDelay ? entity.delay.value : 0f);
                    }
                }
            }
        }

        private void applyExplosiveActions(GameEntity entity, float matchDelay)
        {
            if (!entity.isIsolatedMatched || useOldBehaviour)
            {
                if (entity.hasTile)
                {
                    ExplosiveTileData explosiveTileData = _context.boardService.instance.GetTileData(entity.tile.id).ToExplosiveTileData();
                    if (explosiveTileData != null)
                    {
                        int searchDamage = explosiveTileData.damage;
                        float searchMatchDelay = entity.hasDelay ? entity.delay.value : matchDelay;
                        float delayFactor = explosiveTileData.delay;
                        // The range comes from the entity's Range component rather than from tile
                        // data, truncated toward zero.
                        int searchRange = (int)entity.range.value;

                        GameEntity cell = entity.hasAttached ? entity.attached.entity : null;

                        if (cell != null)
                        {
                            // For range 1 or less, a cell's cached neighbour list is used when
                            // present; otherwise the board computes the neighbours for the range.
                            List<GameEntity> neigbours = cell.hasNeighbours && searchRange <= 1 ? cell.neighbours.list : _context.level.activeBoardEntity.board.instance.GetCellNeighbours(cell, searchRange, true);
                            // Set before any neighbour is visited, so the recursion check below
                            // cannot expand this tile again.
                            entity.wasActionApplied = true;

                            foreach (GameEntity c in neigbours)
                            {
                                if (c.hasAttached)
                                {
                                    GameEntity tile = c.attached.entity;
                                    if (tile != null && tile.hasBoardPosition && isCorrectTile(tile))
                                    {
                                        // The delay is not scaled by distance: factor 0.2 + source
                                        // delay 0.3 gives 0.5 for every neighbour.
                                        float distanceDelay = delayFactor + searchMatchDelay;
                                        if (tile.hasDelay)
                                        {
                                            if (!tile.hasMatched || useOldBehaviour)
                                            {
                                                distanceDelay = tile.delay.value + delayFactor + searchMatchDelay;
                                            }
                                            else
                                            {
                                                distanceDelay = tile.delay.value;
                                            }
                                        }
                                        /// Executes Create Matched Command
                                        string symbol = entity != null && entity.hasTile ? entity.tile.id : string.Empty;
                                        Vector3 firstPosition = entity != null && entity.hasPosition ? entity.position.value : Vector3.zero;

                                        if (tile.hasMatched)
                                        {
                                            // An already-matched tile only accumulates damage,
                                            // with no new command, recursion or stats increment.
                                            tile.matched.damage += searchDamage;
                                        }
                                        else
                                        {
                                            tile.isNotReady = true;
                                            _context.CreateTileDelayedMatchedCommand(tile, entity, symbol, firstPosition, searchDamage, distanceDelay, true, true);
                                            if (tile.isExplosiveTile && !tile.wasActionApplied && tile.canApplySpecialActions)
                                            {
                                                // This value becomes the neighbour's matchDelay, so
                                                // a chain without Delay components grows by the
                                                // factor per step, e.g. 0.2, then 0.4.
                                                applyExplosiveActions(tile, distanceDelay);
                                            }
                                            Contexts.sharedInstance.gameState.stats.totalBubblesExploded++;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Logged when the explosive tile is not attached to a cell; no
                            // neighbours are affected.
                            Debug.LogError("NULL CELL: " + entity);
                        }
                    }
                    entity.isDetachable = false;
                }
            }
        }

        private bool isCorrectTile(GameEntity tile)
        {
            // Eligible targets have a Tile and are either unmatched, matched with health above the
            // damage so far, isolated matched, or not explosive. They must also be undamaged,
            // accept damage from specials, and lie past the visible row.
            return (tile != null && tile.hasTile && (!tile.hasMatched || tile.health.value > tile.matched.damage || tile.isIsolatedMatched || !tile.isExplosiveTile)
            && !tile.isDamaged && tile.isDamagedBySpecials && _context.level.activeBoardEntity.currentVisibleRow.value < tile.boardPosition.value.y);
        }
    }
}
