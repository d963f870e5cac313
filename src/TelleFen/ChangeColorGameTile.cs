/*
 * Runs the view of a tile that steps through colors. When the entity raises its changing-color
 * event, the tile picks the next color from a list of board colors sorted by priority. It then
 * writes that color's tile data (id, color, effect config) onto the entity and plays animator
 * triggers and a sprite swap. Three static caches hold the colors, the visual configs and the tile
 * datas; every instance shares them and rebuilds each one lazily when it is empty. getNextColor
 * has to run first, because the other two caches are built from availableColors. When its landed
 * state is removed, the tile marks itself falling and queues destroy commands for its live layers
 * and then for itself.
 */
using Entitas;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Facebook.MiniJSON;
using UnityEngine;
using UnityEngine.Experimental.PlayerLoop;

namespace TelleFen
{
    public class ChangeColorGameTile : UnityViewController, IChangingColorListener, ILandedRemovedListener
    {
        protected const string CHANGE_COLOR_ANIM_TRIGGER    = "changecolor";
        protected const string INIT_CHANGE_COLOR_ANIM_TRIGGER = "initChange";
        protected const string CHANGE_COLOR_IN_ANIM_TRIGGER = "in";

        public Transform mainView;
        public Animator animator;
        public MeshRenderer mesh;
        public SpriteRenderer spriteMesh;

        public static List<TileColor>                      availableColors;
        public static Dictionary<TileColor, ChangeColorData> visualConfigs;
        public static Dictionary<TileColor, TileData>        tileDatas;
        
        protected bool canPlayAnimation;

        /// <summary>
        /// Sorts colors by descending changeColorOrder, so a higher order comes first. For example,
        /// with x at order 5 and y at order 2, 2.CompareTo(5) is negative and x sorts before y. A
        /// color with priority data sorts before one without it, and two colors without data
        /// compare equal.
        /// </summary>
        public class TileColorPriorityComparer : IComparer<TileColor>
        {
            public int Compare(TileColor x, TileColor y)
            {
                var result = 0;
                var xPriority = Singleton<DataManagerImpl>.instance.GetTileColorPriorityData(x);
                var yPriority = Singleton<DataManagerImpl>.instance.GetTileColorPriorityData(y);
                if (xPriority != null && yPriority != null)
                {
                    result = yPriority.changeColorOrder.CompareTo(xPriority.changeColorOrder);
                }
                else if (xPriority != null)
                 {
                     result = -1;
                 }
                else if (yPriority != null)
                {
                    result = 1;
                }
                return result;
                
            }
        }

        /// <summary>
        /// Registers both listeners. It also replaces all three shared caches with empty
        /// collections, which makes the next color change on any instance rebuild them from the
        /// current board.
        /// </summary>
        public override void InitializeView(Contexts contexts, IEntity entity)
        {
            base.InitializeView(contexts, entity);
            _entity = (GameEntity) entity;
            _entity.AddChangingColorListener(this); 
            _entity.AddLandedRemovedListener(this);
            availableColors    = new List<TileColor>();
            visualConfigs      = new Dictionary<TileColor, ChangeColorData>();
            tileDatas          = new Dictionary<TileColor, TileData>();
            
            
            var visibleRows    = _contexts.game.level.activeBoardEntity.currentVisibleRow.value;
            // The tile may animate only if its row is no more than two below the current visible
            // row. For example, a visible row of 10 allows rows 8 and above.
            canPlayAnimation   = visibleRows - 2 <= _entity.boardPosition.value.y;
            
            if (animator != null)
            {
                animator.logWarnings = false;
            }
            if (animator != null && canPlayAnimation)
            {
                animator.SetTrigger (CHANGE_COLOR_IN_ANIM_TRIGGER);
            }
        }

        /// <summary>
        /// Moves the entity to the next color in the cycle. The check here uses a margin of three
        /// rows, one more than InitializeView uses. oldVisualData is read from the current color
        /// before that color is overwritten below. If the next color has no tile data or its id is
        /// empty, the entity keeps its color and only the changing flag is cleared.
        /// </summary>
        protected void ChangeColorActions()
        {
            
            var visibleRows  = _contexts.game.level.activeBoardEntity.currentVisibleRow.value;
            canPlayAnimation = visibleRows - 3 <= _entity.boardPosition.value.y;
            
            // getNextColor must come first, because it fills availableColors and the next two
            // lookups build their caches from that list.
            var nextTile          = getNextColor();
            var newInstanceData   = getNextTileData(nextTile);
            var visualData        = getChangeColorData(nextTile);
            var oldVisualData     = getChangeColorData(_entity.tile.color);
            
            if (newInstanceData != null && !string.IsNullOrEmpty(newInstanceData.id))
            {
                if (mesh != null && oldVisualData != null)
                {
                    // The mesh keeps its current material if the old color's config has none. The
                    // old material is set before the init trigger so that the transition starts
                    // from the current look.
                    mesh.sharedMaterial = oldVisualData.material != null ? oldVisualData.material : mesh.sharedMaterial;

                    if (animator != null && canPlayAnimation)
                    {
                        animator.SetTrigger (INIT_CHANGE_COLOR_ANIM_TRIGGER);
                    }
                }
                _entity.tile.id                     = (string)newInstanceData.id.Clone();
                _entity.tile.color                  = newInstanceData.color;
                _entity.tile.effectConfig           = (TileEffectConfigData)newInstanceData.effectConfig.Clone();

                ShowChangeColorFx(visualData);
            }

            // Cleared on every path, so the entity leaves the changing state even when no change
            // happened.
            _entity.isChangingColor = false;
        }

        protected void ShowChangeColorFx(ChangeColorData visualData)
        {
            if (animator != null && canPlayAnimation)
            {
                animator.SetTrigger(CHANGE_COLOR_ANIM_TRIGGER);
            }
            if (visualData != null && spriteMesh != null && visualData.sprite != null)
            {
                spriteMesh.sprite = visualData.sprite;
            }
        }

        /// <summary>
        /// Returns the color after the current one in the sorted list and wraps to the start. For
        /// example, with three colors and the current one at index 2, the index becomes 3 and wraps
        /// to 0. A current color that is not in the list gives IndexOf -1, so the result is the
        /// first color. The method returns None when the entity has no tile or no colors are
        /// available.
        /// </summary>
        protected TileColor getNextColor()
        {
            var result = TileColor.None;
            if (_entity != null && _entity.hasTile)
            {
                var currentColor = _entity.tile.color;
                
                // The list is rebuilt only when it is empty. None, Multicolor and duplicates are
                // left out, and the result is sorted by priority.
                if (availableColors == null || availableColors.Count <= 0)
                {
                    var boardAvailableColors = Singleton<BoardManagerImpl>.instance.GetBoardAvailableColors();
                
                    if (boardAvailableColors != null && boardAvailableColors.Count > 0)
                    {
                        availableColors = new List<TileColor>();
                        foreach (var tileColor in boardAvailableColors)
                        {
                            if (tileColor != TileColor.None  && tileColor != TileColor.Multicolor &&
                                !availableColors.Contains(tileColor))
                            {
                                availableColors.Add(tileColor);
                            }
                        }
                    
                        if (availableColors != null && availableColors.Count > 0)
                        {
                            availableColors.Sort(new TileColorPriorityComparer());
                        }
                    }
                }

                if (availableColors != null && availableColors.Count > 0)
                {
                    var index = availableColors.IndexOf(currentColor) + 1;
                    if (index > availableColors.Count - 1)
                    {
                        index = 0;
                    }

                    result = availableColors[index];
                }
            }

            return result;
        }
        
        /// <summary>
        /// Builds a shared map from each available color to its material and thumbnail sprite the
        /// first time it is needed. If availableColors is empty at that moment, the map stays empty
        /// and the build is tried again on the next call. Returns null for a color that has no
        /// config.
        /// </summary>
        protected ChangeColorData getChangeColorData(TileColor nextColor)
        {
            ChangeColorData result = null;
            
            if (visualConfigs == null || visualConfigs.Count <= 0)
            {
                visualConfigs = new Dictionary<TileColor, ChangeColorData>();
                
                if (availableColors != null && availableColors.Count > 0)
                {
                    foreach (var availableColor in availableColors)
                    {
                        var visualConfigData = Singleton<DataManagerImpl>.instance.GetTileColorVisualConfigData(availableColor);
                        if (visualConfigData != null)
                        {
                            var material = Resources.Load<Material>(visualConfigData.changeColorMaterialResourcePath);
                            var changeColorSprite = Singleton<SpriteProviderImpl>.instance.GetThumbnail(visualConfigData.changeColorThumbnail);
                            var colorData = new ChangeColorData(material, changeColorSprite);
                            visualConfigs[availableColor] = colorData;
                        }
                    }
                }
            }
            
            if (visualConfigs != null && visualConfigs.Count > 0 && visualConfigs.ContainsKey(nextColor))
            {
                result = visualConfigs[nextColor];
            }

            return result;
        }

        /// <summary>
        /// Builds a shared map from each available color to its ChangeColor tile data, the same
        /// lazy way as the visual configs. Colors with no data are left out, so the method returns
        /// null for them.
        /// </summary>
        protected TileData getNextTileData(TileColor nextColor)
        {
            TileData result = null;
            if (tileDatas == null || tileDatas.Count <= 0)
            {
                tileDatas = new Dictionary<TileColor, TileData>();
                if (availableColors != null && availableColors.Count > 0)
                {
                    foreach (var availableColor in availableColors)
                    {
                        var tileData = Singleton<BoardManagerImpl>.instance.GetTileData(TileType.ChangeColor, availableColor);
                        if (tileData != null)
                        {
                            tileDatas[availableColor] = tileData;
                        }
                    }
                }
            }
            
            if (tileDatas != null && tileDatas.Count > 0 && tileDatas.ContainsKey(nextColor))
            {
                result = tileDatas[nextColor];
            }

            return result;
        }

        /// <summary>
        /// Ignores the event unless the entity can currently change state.
        /// </summary>
        public void OnChangingColor(GameEntity entity)
        {
            if (_entity.canChangeState)
            {
                ChangeColorActions();
            }
        }

        /// <summary>
        /// Does nothing if the entity is already destroyed. It reads the layers from the event's
        /// entity but queues the tile destroy for this view's own entity.
        /// </summary>
        public void OnLandedRemoved(GameEntity entity)
        {
            if (!_entity.isDestroyed)
            {
                _entity.isFalling = true;

                if (entity.hasTileLayerList && entity.tileLayerList.tileLayers != null &&
                    entity.tileLayerList.tileLayers.Count > 0)
                {
                    foreach (var layer in entity.tileLayerList.tileLayers)
                    {
                        if (!layer.isDestroyed && !layer.isLayerDestroyed)
                        {
                            // Skips layers that are already destroyed or being destroyed, so no
                            // layer is queued twice.
                            Contexts.sharedInstance.game.CreateLayerDestroyCommand(layer);
                        }
                    }
                }
                _contexts.game.CreateTileDestroyCommand(_entity);
            }
        }

        /// <summary>
        /// Holds the material and sprite shown for one color.
        /// </summary>
        public class ChangeColorData
        {
            public Material material;
            public Sprite   sprite;

            public ChangeColorData(Material material, Sprite sprite)
            {
                this.material = material;
                this.sprite   = sprite;
            }
        }
    }
}
