/*
 * Turns a matched vertical-line tile into damage along a column found by physics queries. For each
 * newly matched vertical-line tile that is not isolated matched, it sphere-casts upward from the
 * tile and widens each hit into overlapping cells. It converts those cells into entities ordered
 * by distance. Each eligible attached tile then gets a delayed matched command and an
 * exploded-bubble stat increment. Unlike the row and explosive systems, it neither checks
 * canApplySpecialActions nor adds damage to already-matched tiles.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class DestroyVerticalLineTileMatchSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _gameContext;
        private readonly GameStateContext _gameStateContext;
        
        public DestroyVerticalLineTileMatchSystem(Contexts contexts) : base(contexts.game)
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
            return entity.hasTile && entity.isDestroyVerticalLineTile;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var entity in entities)
            {
                // Every filtered entity is processed; there is no canApplySpecialActions check in
                // this system.
                applyDestroyVerticalLineActions(entity);
            }
        }

        private void applyDestroyVerticalLineActions(GameEntity entity)
        {
            if (!entity.isIsolatedMatched)
            {
                DestroyVerticalLineTileData destroyVerticalLineTileData = _gameContext.boardService.instance.GetTileData(entity.tile.id).ToDestroyVerticalLineTileData();
                if (destroyVerticalLineTileData != null)
                {
                    int searchDamage = destroyVerticalLineTileData.damage;
                    float searchMatchDelay = entity.hasDelay ? entity.delay.value : 0f;
                    float delayFactor = destroyVerticalLineTileData.delay;
                    // The range is truncated toward zero before it scales the cast radius.
                    int searchRange = (int)destroyVerticalLineTileData.range;

                    // The cast length is the tile's distance from the world origin and the radius
                    // is tileRadiousDetector × range, e.g. 0.5 × 2 = 1.0. Only colliders on the
                    // "Cell" layer are hit.
                    var rayHits = _gameContext.physicService.instance.SphereCastAll(entity.position.value, Vector3.up,getSphereCastDistance(entity.position.value),getTileRadious(searchRange),
                        LayerMask.GetMask("Cell"));

                    if(rayHits != null && rayHits.Count > 0)
                    {
                        // Contains is a linear search, so deduplication cost grows with the square
                        // of the collected cell count.
                        List<IViewController> targetCells = new List<IViewController>();
                        foreach(PhysicsRaycastHit hit in rayHits)
                        {
                            // Each hit point is widened by a one-tile radius to collect the cells
                            // around it; each cell is collected only once.
                            var cells = _gameContext.physicService.instance.OverlapSphere(hit.point, getTileRadious(1), LayerMask.GetMask("Cell"));
                            if (cells != null && cells.Count > 0)
                            {
                                foreach (var cellCollider in cells)
                                {
                                    if (!targetCells.Contains(cellCollider))
                                    {
                                        targetCells.Add(cellCollider);
                                    }
                                }
                            }
                        }

                        // getCellEntities already returns the cells ordered by distance; the next
                        // line orders them again.
                        var verticalNeighbours = getCellEntities(targetCells, entity);

                        verticalNeighbours = _gameContext.boardService.instance.OrderEntitiesByDistance(verticalNeighbours, entity);

                        //Check if there are any neigbours left
                        if (verticalNeighbours != null && verticalNeighbours.Count > 0)
                        {
                            foreach (GameEntity cell in verticalNeighbours)
                            {
                                if (cell != null && cell.hasAttached && cell.attached.entity != null)
                                {
                                    GameEntity tile = cell.attached.entity;
                                    if (isCorrectTile(tile))
                                    {
                                        // For example, a delay factor of 0.2 and a distance of 4
                                        // units give a delay of 0.8.
                                        float distanceDelay = delayFactor * getDistance(tile, entity);
                                        if (tile.hasDelay)
                                        {
                                            if (!tile.hasMatched)
                                            {
                                                // A target that already has a Delay uses its delay +
                                                // factor + source delay, or just its own delay if it
                                                // is already matched.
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

                                        tile.isNotReady = true;
                                        // Each tile that passes isCorrectTile gets a new command,
                                        // including a matched tile that is isolated matched or is
                                        // not a vertical-line tile.
                                        _gameContext.CreateTileDelayedMatchedCommand(tile, entity, symbol, firstPosition, searchDamage, distanceDelay, true, true);
                                        Contexts.sharedInstance.gameState.stats.totalBubblesExploded++;
                                    }
                                }
                            }
                        }
                    }
                    // Set only when vertical-line data was found, whether or not any cell was hit.
                    entity.isDetachable = false;
                }
            }
        }

        private float getTileRadious(int range)
        {
            // The radius scales linearly with range; a range of 1 gives the configured detector
            // radius.
            return _gameStateContext.gameConfig.data.tileRadiousDetector * range;
        }

        private float getSphereCastDistance(Vector3 entityPosition)
        {
            return Vector3.Distance(entityPosition, Vector3.zero);
        }

        private bool isCorrectTile(GameEntity tile)
        {
            // Unlike the row and explosive checks, there is no health test here: a matched tile
            // qualifies only if it is isolated matched or not a vertical-line tile.
            return (tile != null && tile.hasTile && (!tile.hasMatched || tile.isIsolatedMatched || !tile.isDestroyVerticalLineTile)
            && !tile.isDamaged && tile.isDamagedBySpecials && _gameContext.level.activeBoardEntity.currentVisibleRow.value < tile.boardPosition.value.y);
        }

        private List<GameEntity> getCellEntities(List<IViewController> colliders,GameEntity source)
        {
            List<GameEntity> cellEntities = new List<GameEntity>();
            if (colliders != null && colliders.Count > 0)
            {
                foreach (var collider in colliders)
                {
                    // Colliders on other layers are dropped, and each kept collider's entity is
                    // cast to GameEntity.
                    if(collider.Layer == LayerMask.NameToLayer("Cell"))
                    {
                        cellEntities.Add((GameEntity)collider.Entity);
                    }
                }
            }

            if (cellEntities != null && cellEntities.Count > 0)
            {
                cellEntities = _gameContext.boardService.instance.OrderEntitiesByDistance(cellEntities, source);
            }

            return cellEntities;
        }

        private float getDistance(GameEntity tile, GameEntity source)
        {
            return Vector3.Distance(tile.position.value, source.position.value);
        }
    }
}
