/*
 * Serializable editor records that pair a tile id with its thumbnail, material and prefab. The
 * multicolor variant adds thumbnail and material overrides per colour set. The tile config manager
 * matches these overrides by colour list and falls back to the inherited fields.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen.Editor
{
    [System.Serializable]
    public class EditorTileData
    {
        [EnumType(typeof(TileData), false)]
        public string tileId;
        public Sprite thumbnail;
        public Material material;
        public GameObject prefab;

        public EditorTileData()
        {
            tileId = string.Empty;
            thumbnail = null;
            material = null;
            prefab = null;
        }
    }

    [System.Serializable]
    public class EditorTileMulticolorData : EditorTileData
    {
        [System.Serializable]
        public class EditorColorConfig
        {
            public List<TileColor> colors;
            public Sprite thumbnail;
            public Material material;
        }

        public List<EditorColorConfig> colorConfigs;

        public EditorTileMulticolorData() : base()
        {
            tileId = string.Empty;
            thumbnail = null;
            material = null;
            prefab = null;

            // Starting with an empty list means lookups see no overrides instead of a null list.
            colorConfigs = new List<EditorColorConfig>();
        }
    }
}
