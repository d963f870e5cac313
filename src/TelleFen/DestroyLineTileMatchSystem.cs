/*
 * Turns a matched destroy-line tile into damage along its board row. When a destroy-line tile
 * gains Matched and can apply special actions, Execute marks it non-detachable and hands it to
 * applyDestroyLineActions. That method reads the tile's data, asks the active board for row
 * neighbours within range and orders them by distance. For each attached tile that passes
 * isCorrectTile, it either adds damage to an existing Matched component or schedules a delayed
 * matched command and counts an exploded bubble in the shared game-state stats.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class DestroyLineTileMatchSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _gameContext;
        
        public DestroyLineTileMatchSystem(Contexts contexts) : base(contexts.game)
        {
            _gameContext = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            // Runs whenever any entity gains Matched; Filter then keeps only tiles flagged as
            // destroy-line tiles.
            return context.CreateCollector(GameMatcher.Matched.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.hasTile && entity.isDestroyLineTile;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var entity in entities)
            {
                // Isolated-matched tiles and tiles that cannot apply special actions are skipped
                // and keep their detachable flag.
                if (!entity.isIsolatedMatched && entity.canApplySpecialActions)
                {
                    entity.isDetachable = false;
                    // The delay passed is the tile's own Delay value, or 0 when it has none.
                    applyDestroyLineActions(entity, entity.hasDelay ? entity.delay.value : 0f);
                }
            }
        }

        private void applyDestroyLineActions(GameEntity entity, float matchDelay)
        {
            if (!entity.isIsolatedMatched && entity.hasTile)
            {
                // The conversion yields null when the tile's data is not destroy-line data, and
                // then nothing happens.
                DestroyLineTileData destroyLineTileData = _gameContext.boardService.instance.GetTileData(entity.tile.id).ToDestroyLineTileData();
                if (destroyLineTileData != null)
                {
                    int searchDamage = destroyLineTileData.damage;
                    // From Execute this equals matchDelay, since both come from the same
                    // Delay-or-0 expression.
                    float searchMatchDelay = entity.hasDelay ? entity.delay.value : matchDelay;
                    float delayFactor = destroyLineTileData.delay;
                    // The range is truncated toward zero, so a configured range of 2.7 searches 2
                    // cells.
                    int searchRange = (int)destroyLineTileData.range;

                    var horNeighbours = _gameContext.level.activeBoardEntity.board.instance.GetRowNeighbours(entity, searchRange, false);

                    // The ordering means commands are issued nearest first.
                    horNeighbours = _gameContext.boardService.instance.OrderEntitiesByDistance(horNeighbours, entity);

                    //Check if there are any neigbours left
                    if (horNeighbours != null && horNeighbours.Count > 0)
                    {
                        foreach (GameEntity cell in horNeighbours)
                        {
                            if (cell != null && cell.hasAttached && cell.attached.entity != null)
                            {
                                GameEntity tile = cell.attached.entity;
                                if(tile.hasBoardPosition && isCorrectTile(tile))
                                {
                                    // For example, a delay factor of 0.1 and a distance of 3 units
                                    // give a delay of 0.3.
                                    float distanceDelay = delayFactor * getDistance(tile, entity);
                                    if (tile.hasDelay)
                                    {
                                        if (!tile.hasMatched)
                                        {
                                            // A target that already has a Delay replaces the
                                            // distance delay, e.g. target delay 0.5 + factor 0.1 +
                                            // source delay 0.2 = 0.8.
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
                                        // An already-matched tile only accumulates extra damage
                                        // and gets no second command or stats increment.
                                        tile.matched.damage += searchDamage;
                                    }
                                    else
                                    {
                                        // The target is flagged not ready before its delayed
                                        // matched command is created.
                                        tile.isNotReady = true;
                                        _gameContext.CreateTileDelayedMatchedCommand(tile, entity, symbol, firstPosition, searchDamage, distanceDelay, true, true);
                                        Contexts.sharedInstance.gameState.stats.totalBubblesExploded++;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private bool isCorrectTile(GameEntity tile)
        {
            // Eligible targets have a Tile and are either unmatched, matched with health above the
            // damage so far, isolated matched, or not destroy-line tiles. They must not be
            // damaged, must accept damage from specials, and must lie past the active board's
            // current visible row.
            return (tile != null && tile.hasTile && (!tile.hasMatched || tile.health.value > tile.matched.damage || tile.isIsolatedMatched || !tile.isDestroyLineTile) && !tile.isDamaged && tile.isDamagedBySpecials && _gameContext.level.activeBoardEntity.currentVisibleRow.value < tile.boardPosition.value.y);
        }

        private float getDistance(GameEntity tile, GameEntity source)
        {
            // Straight-line distance between the two Position values, so both entities need a
            // Position component.
            return Vector3.Distance(tile.position.value, source.position.value);
        }
    }
}
