/*
 * Provides editor-side lookup of tile visuals from a config asset, which LoadData loads from
 * Resources and caches. Plain tiles are matched by id in the tiles list. Multicolor tiles are
 * matched by id and then by a colour config of the same length that contains each requested
 * colour; if none fits, the entry's default thumbnail or material is used and a warning is logged.
 * Each lookup takes the first entry with the id and returns null for an empty id, a missing config
 * or no match. GetEditorTileData searches the plain tiles first, then the multicolor ones.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen.Editor
{
    public class EditorTileConfigManagerImpl : Priravex.Common.Manager
    {
        /// <summary>
        /// The path is relative to a Resources folder and has no extension, as Resources.Load
        /// expects.
        /// </summary>
        protected const string CONFIG_RESOURCE_PATH = "Editor/EditorTileConfig";
        /// <summary>
        /// Null until LoadData assigns it. While it is null, every getter returns null.
        /// </summary>
        protected EditorTileConfigData configData;

        public EditorTileConfigManagerImpl() : base()
        {
        }

        protected override void LoadData()
        {
            base.LoadData();
            // The asset is loaded only once; later LoadData calls keep the cached asset.
            if (configData == null)
            {
                configData = Resources.Load<EditorTileConfigData>(CONFIG_RESOURCE_PATH);
            }
        }

        /// <summary>
        /// Linear scan by id. With duplicate ids, the first entry wins.
        /// </summary>
        public Sprite GetTileThumbnail(string tileId)
        {
            Sprite thumbnail = null;
            if (!string.IsNullOrEmpty(tileId) && configData != null &&
                configData.tiles != null && configData.tiles.Count > 0)
            {
                foreach (EditorTileData tileData in configData.tiles)
                {
                    if (tileData != null && !string.IsNullOrEmpty(tileData.tileId) && tileData.tileId.Equals(tileId))
                    {
                        thumbnail = tileData.thumbnail;
                        break;
                    }
                }
            }
            return thumbnail;
        }

        /// <summary>
        /// Uses the same scan as GetTileThumbnail but returns the entry's material.
        /// </summary>
        public Material GetTileMaterial(string tileId)
        {
            Material material = null;
            if (!string.IsNullOrEmpty(tileId) && configData != null &&
                configData.tiles != null && configData.tiles.Count > 0)
            {
                foreach (EditorTileData tileData in configData.tiles)
                {
                    if (tileData != null && !string.IsNullOrEmpty(tileData.tileId) && tileData.tileId.Equals(tileId))
                    {
                        material = tileData.material;
                        break;
                    }
                }
            }
            return material;
        }

        /// <summary>
        /// Needs at least two colours. A null or single-colour list returns null without searching.
        /// </summary>
        public Sprite GetTileMulticolorThumbnail(string tileId, List<TileColor> colors)
        {
            Sprite thumbnail = null;
            if (!string.IsNullOrEmpty(tileId) && configData != null &&
                configData.multicolorTiles != null && configData.multicolorTiles.Count > 0 &&
                colors != null && colors.Count > 1)
            {
                foreach (EditorTileMulticolorData multicolorData in configData.multicolorTiles)
                {
                    if (multicolorData != null && !string.IsNullOrEmpty(multicolorData.tileId) && multicolorData.tileId.Equals(tileId))
                    {
                        // Here, found means the fallback is still needed. It is cleared only when
                        // a colour config matches.
                        bool found = true;
                        if (multicolorData.colorConfigs != null && multicolorData.colorConfigs.Count > 0)
                        {
                            bool equals = false;
                            foreach (EditorTileMulticolorData.EditorColorConfig data in multicolorData.colorConfigs)
                            {
                                // A config matches when it has the same count and contains each
                                // requested colour, in any order: a request of A, B matches a
                                // config of B, A.
                                if(data != null && data.colors != null && data.colors.Count > 1 && colors.Count == data.colors.Count)
                                {
                                    foreach (TileColor color in colors)
                                    {
                                        if (data.colors.Contains(color))
                                        {
                                            equals = true;
                                        }
                                        else
                                        {
                                            equals = false;
                                            break;
                                        }
                                    }
                                }

                                if (equals)
                                {
                                    thumbnail = data.thumbnail;
                                    found = false;
                                    break;
                                }
                            }
                        }
                        // When no colour config matched, a warning is logged and the multicolor
                        // entry's own thumbnail is used.
                        if (found)
                        {
                            Debug.LogWarning("[" + GetType().Name + "] Unable To find multicolor sprite with tileId: " + tileId + " and TileColors: " + colors);
                            thumbnail = multicolorData.thumbnail;
                        }
                        // The search stops at the first entry with this id, whether or not a
                        // colour config matched.
                        break;
                    }
                }
            }
            return thumbnail;
        }

        /// <summary>
        /// Mirrors GetTileMulticolorThumbnail but returns materials, with the same two-colour
        /// minimum and fallback.
        /// </summary>
        public Material GetTileMulticolorMaterial(string tileId, List<TileColor> colors)
        {
            Material material = null;
            if (!string.IsNullOrEmpty(tileId) && configData != null &&
                configData.multicolorTiles != null && configData.multicolorTiles.Count > 0 &&
                colors != null && colors.Count > 1)
            {
                foreach (EditorTileMulticolorData multicolorData in configData.multicolorTiles)
                {
                    if (multicolorData != null && !string.IsNullOrEmpty(multicolorData.tileId) && multicolorData.tileId.Equals(tileId))
                    {
                        bool found = true;
                        if (multicolorData.colorConfigs != null && multicolorData.colorConfigs.Count > 0)
                        {
                            bool equals = false;
                            foreach (EditorTileMulticolorData.EditorColorConfig data in multicolorData.colorConfigs)
                            {
                                if (data != null && data.colors != null && data.colors.Count > 1 && colors.Count == data.colors.Count)
                                {
                                    foreach (TileColor color in colors)
                                    {
                                        if (data.colors.Contains(color))
                                        {
                                            equals = true;
                                        }
                                        else
                                        {
                                            equals = false;
                                            break;
                                        }
                                    }
                                }

                                if (equals)
                                {
                                    material = data.material;
                                    found = false;
                                    break;
                                }
                            }
                        }
                        if (found)
                        {
                            Debug.LogWarning("[" + GetType().Name + "] Unable To find multicolor material with tileId: " + tileId + " and TileColors: " + colors);
                            material = multicolorData.material;
                        }
                        break;
                    }
                }
            }
            return material;
        }

        /// <summary>
        /// Because the multicolor type derives from EditorTileData, the result may be an
        /// EditorTileMulticolorData, and callers can test its runtime type.
        /// </summary>
        public EditorTileData GetEditorTileData(string tileId)
        {
            EditorTileData result = null;
            if (!string.IsNullOrEmpty(tileId) && configData != null)
            {
                bool found = false;
                if (configData.tiles != null && configData.tiles.Count > 0)
                {
                    foreach (EditorTileData tileData in configData.tiles)
                    {
                        if (tileData != null && !string.IsNullOrEmpty(tileData.tileId) && tileData.tileId.Equals(tileId))
                        {
                            found = true;
                            result = tileData;
                            break;
                        }
                    }
                }

                // The multicolor list is searched only when no plain tile has this id.
                if (!found && configData.multicolorTiles != null && configData.multicolorTiles.Count > 0)
                {
                    foreach (EditorTileMulticolorData multicolorData in configData.multicolorTiles)
                    {
                        if (multicolorData != null && !string.IsNullOrEmpty(multicolorData.tileId) && multicolorData.tileId.Equals(tileId))
                        {
                            found = true;
                            result = multicolorData;
                            break;
                        }
                    }
                }
            }
            return result;
        }
    }
}
