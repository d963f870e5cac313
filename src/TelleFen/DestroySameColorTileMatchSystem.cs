/*
 * Handles a destroy-same-colour tile being matched by destroying tiles of the source's colour
 * across the active board. Each TileMatch whose tile is not consumed or isolated matched and can
 * apply special actions runs applyDestroySameColorActions once. The tile is then marked consumed
 * so a later TileMatch for it is skipped. That method picks the source tile's colour, or a random
 * visible colour, and collects matching tiles from a cached group. It shuffles them and gives each
 * a staggered delayed matched command plus a colour effect.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class DestroySameColorTileMatchSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;
        private readonly IGroup<GameEntity> _targetGroup;

        public DestroySameColorTileMatchSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;

            // The group holds tiles that have a board id, a board position and
            // ApplySpecialActions, and none of TileMatch, Matched or Damaged. Entitas keeps its
            // membership current as components change.
            _targetGroup = _context.GetGroup(GameMatcher
                .AllOf(GameMatcher.Tile, GameMatcher.BoardId, GameMatcher.BoardPosition, GameMatcher.ApplySpecialActions)
                .NoneOf(GameMatcher.TileMatch, GameMatcher.Matched, GameMatcher.Damaged));
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.TileMatch.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            // Only TileMatch entities whose matched tile is a destroy-same-colour tile reach
            // Execute.
            return entity.hasTileMatch && entity.tileMatch.tile.hasTile && entity.tileMatch.tile.isDestroySameColorTile;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            if (entities != null && entities.Count > 0)
            {
                foreach (var entity in entities)
                {
                    if (!entity.tileMatch.tile.isConsumed && !entity.tileMatch.tile.isIsolatedMatched && entity.tileMatch.tile.canApplySpecialActions)
                    {
                        applyDestroySameColorActions(entity.tileMatch.tile, entity.tileMatch.source);
                        // Set after the actions so that the same tile is not processed again by a
                        // later TileMatch.
                        entity.tileMatch.tile.isConsumed = true;
                    }
                }
            }
        }

        private void applyDestroySameColorActions(GameEntity entity, GameEntity source)
        {
            DestroyColorTileData destroyColorData = Singleton<Priravex.BSM.DataManagerImpl>.instance.GetTileData(entity.tile.id).ToDestroyColorTileData();
            if (destroyColorData != null)
            {
                if (source != null && source.hasTile)
                {
                    // A source colour that is the enum default or None is replaced by a random
                    // visible colour; that colour is None when no colours are visible.
                    TileColor sourceColor = (source.tile.color == default(TileColor) || source.tile.color == TileColor.None) ? getRandomColor() : source.tile.color;

                    if (_targetGroup != null && _targetGroup.count > 0)
                    {
                        // Targets are copied into a list so they can be shuffled; the shuffled
                        // order decides which target gets which delay offset.
                        List<GameEntity> targetTiles = new List<GameEntity>();

                        //First we select the target tiles
                        foreach (var targetTile in _targetGroup)
                        {
                            if (isCorrectTile(targetTile, sourceColor))
                            {
                                targetTiles.Add(targetTile);
                            }
                        }

                        if (targetTiles != null && targetTiles.Count > 0)
                        {
                            Utils.Shuffle<GameEntity>(targetTiles);

                            // For example, data delay 0.3 and tile delay 0.2 give 0.5. With a
                            // delayOffset of 0.1, the targets fire at 0.5, 0.6, 0.7 and so on.
                            float firstDelay = destroyColorData.delay + (entity.hasDelay ? entity.delay.value : 0f);
                            float delayOffset = 0;
                            foreach (var targetTile in targetTiles)
                            {
                                TileData tileData = Singleton<Priravex.BSM.DataManagerImpl>.instance.GetTileData(targetTile.tile.id);
                                TileDamageConfigData.DamageBySourceConfigData damageConfig = null;
                                // A target's own data can override the damage for this specific
                                // destroy-colour source, keyed by the source data id.
                                if (tileData != null && tileData.damageConfig != null && tileData.damageConfig.damageBySource != null && tileData.damageConfig.damageBySource.Count > 0 && tileData.damageConfig.damageBySource.ContainsKey(destroyColorData.id))
                                {
                                    damageConfig = tileData.damageConfig.damageBySource[destroyColorData.id];
                                }

                                bool hasBlockerLayer = false;
                                if (targetTile.hasTileLayerList && targetTile.tileLayerList.tileLayers != null && targetTile.tileLayerList.tileLayers.Count > 0)
                                {
                                    // Any active blocker layer adds one damage. On multicolor
                                    // targets, each active blocker layer also gets a destroy
                                    // command.
                                    foreach (var layer in targetTile.tileLayerList.tileLayers)
                                    {
                                        if (layer != null && layer.isBlockerLayer && layer.isActive)
                                        {
                                            hasBlockerLayer = true;

                                            if (targetTile.hasMulticolor)
                                            {
                                                _context.CreateLayerDestroyCommand(layer);
                                            }
                                        }
                                    }
                                }

                                targetTile.isSelected = true;
                                // For example, a per-source damage of 2 on a tile with an active
                                // blocker layer gives 3.
                                int damage = (damageConfig != null ? damageConfig.damage : destroyColorData.damage) + (hasBlockerLayer ? 1 : 0);

                                // The command uses the source tile's id and position, so the
                                // source needs a Position component here.
                                _context.CreateTileDelayedMatchedCommand(targetTile, source, source.tile.id, source.position.value, damage, firstDelay + delayOffset, false, false);
                                // The effect travels from this tile's position to the target and
                                // is delayed by the same offset as the matched command.
                                _context.effectService.instance.CreateDestroyColorEffect(destroyColorData.specialEffectId, entity.position.value, targetTile.position.value, 1f,1, sourceColor, source.view.instance, true, delayOffset);
                                Contexts.sharedInstance.gameState.stats.totalBubblesExploded++;
                                delayOffset += destroyColorData.delayOffset;
                            }
                        }
                    }
                }
                else
                {
                    // Reached when the source is null or has no Tile component.
                    Debug.LogError("["+GetType().Name+"] Source entity is NULL");
                }
            }
            else
            {
                Debug.LogError("["+GetType().Name+"] Unable to get DestroyColorTileData from id: " + entity.tile.id);
            }
        }

        private bool isCorrectTile(GameEntity tile, TileColor color)
        {
            string boardId = _context.level.activeBoardEntity.board.boardId;

            // A target must be unmatched, undamaged, not already in a TileMatch, on the active
            // board and past its visible row. Its colour must equal the chosen colour, or it must
            // be a multicolor tile whose colour list contains it.
            return (tile != null && !tile.hasTileMatch && tile.hasTile && !tile.hasMatched && !tile.isDamaged && tile.hasBoardId && tile.boardId.value.Equals(boardId) 
                    && _context.level.activeBoardEntity.currentVisibleRow.value < tile.boardPosition.value.y
                    && (tile.tile.color == color || (tile.tile.color == TileColor.Multicolor && tile.hasMulticolor && tile.multicolor.colors.Contains(color))));
        }

        private TileColor getRandomColor()
        {
            TileColor color = TileColor.None;
            List<TileColor> visibleColors = _context.boardService.instance.GetBoardVisibleColors();
            if (visibleColors != null && visibleColors.Count > 0)
            {
                // The integer overload of Random.Range excludes the upper bound, so the index is
                // always within the list.
                var randomIndex = Random.Range(0, visibleColors.Count);
                color = visibleColors[randomIndex];
            }
            return color;
        }
    }
}
