/*
 * Removes one colour from a multicolor tile each time it is damaged. The colour comes from a
 * butterfly target if the tile has one, or otherwise from the id stored in matchedBy. When one
 * colour remains, the tile takes that colour, loses Multicolor and is switched to a tile id of the
 * same type and colour; with more left it stays multicolor. Any such change requests one
 * isolated-island search per batch. Tiles flagged destroyOnMatch, with one colour or fewer, or
 * with zero health simply lose Multicolor.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class MulticolorTileMatchDamageSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _gameContext;
        /// <summary>
        /// Reset at the start of each Execute and set when a colour is removed, so at most one
        /// island search is issued per batch.
        /// </summary>
        private bool checkIslands;

        public MulticolorTileMatchDamageSystem(Contexts contexts) : base(contexts.game)
        {
            _gameContext = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.TileDamage.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.tileDamage.tile.hasTile && entity.tileDamage.tile.hasMulticolor;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            if(entities != null && entities.Count > 0)
            {
                checkIslands = false;
                foreach(var entity in entities)
                {
                    // Re-checked because an earlier entry in the same batch may already have
                    // removed Multicolor from the same tile.
                    if (!entity.tileDamage.tile.hasMulticolor)
                    {
                        continue;
                    }
                    applyMulticolorActions(entity.tileDamage.tile, entity.tileDamage.tile.multicolor.matchedBy);
                }

                if (checkIslands)
                {
                    _gameContext.CreateFindIsolatedIslandCommand(null, Vector3.zero);
                }
            }
        }

        private void applyMulticolorActions(GameEntity tileEntity, string sourceTileId)
        {
            if (tileEntity.hasMulticolor)
            {
                if (!tileEntity.multicolor.destroyOnMatch && tileEntity.multicolor.colors != null && tileEntity.multicolor.colors.Count > 1 && (!tileEntity.hasHealth || tileEntity.health.value > 0))
                {
                    TileData toDelete = null;
                    // A butterfly target takes priority over matchedBy and is removed once used.
                    if (tileEntity.hasButterflyTarget)
                    {
                        toDelete = Singleton<DataManagerImpl>.instance.GetTileData(tileEntity.butterflyTarget.tileId);
                        tileEntity.RemoveButterflyTarget();
                    }
                    else
                    {
                        toDelete = Singleton<DataManagerImpl>.instance.GetTileData(sourceTileId);
                    }

                    // For example, colours [Red, Blue, Green] hit by a Blue source become [Red,
                    // Green]; a later Red hit leaves [Green], which triggers the switch below.
                    if (tileEntity.multicolor.colors.Contains(toDelete.color))
                    {
                        tileEntity.multicolor.colors.Remove(toDelete.color);
                    }

                    if (tileEntity.multicolor.colors.Count > 0)
                    {
                        if(tileEntity.multicolor.colors.Count == 1)
                        {
                            TileColor newColor = tileEntity.multicolor.colors[0];
                            tileEntity.tile.color = newColor;
                            // Looks up tile ids of the same type in the remaining colour; the
                            // first id found replaces the tile on its attached cell.
                            var targetIds = _gameContext.boardService.instance.GetTilesIds(new List<TileType>() { tileEntity.tile.type }, new List<TileColor>() { newColor }, null);
                            tileEntity.RemoveMulticolor();
                            if (targetIds != null && targetIds.Count > 0)
                            {
                                Singleton<BoardManagerImpl>.instance.SwitchTile(targetIds[0], tileEntity.attached.entity, true, true, false, true);
                            }
                        }
                        else
                        {
                            colorRemovedActions(tileEntity);
                        }

                        checkIslands = true;

                        return;
                    }

                    tileEntity.RemoveMulticolor();
                    _gameContext.CreateTileDestroyCommand(tileEntity, true);

                    return;
                }
                else
                {
                    // Covers destroyOnMatch tiles, tiles with one colour or fewer, and tiles at
                    // zero health: they lose Multicolor without any colour change.
                    tileEntity.RemoveMulticolor();
                }
            }
        }

        private void colorRemovedActions(GameEntity tileEntity)
        {
        }
    }
}
