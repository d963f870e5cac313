/*
 * Wraps one TileColorVisualConfig row. Four getters read string columns through GetValue, and
 * changeColorThumbnailVal follows the stored thumbnail key into the ThumbnailTable of the GameDB
 * passed to the constructor.
 */
using System;
using GameDBLibrary;

namespace ZalvaNex
{
    public class TileColorVisualConfig : RowBase
    {
        private GameDB m_gameDB;

        public TileColorVisualConfig(string key, GameDB gameDB)
            : base(key)
        {
            m_gameDB = gameDB;
        }

        public string changeColorMaterialResVal
        {
            get
            {
                // When the target is string, Convert.ChangeType returns null for a null stored
                // value, so these getters pass null through instead of throwing.
                return (string)Convert.ChangeType(GetValue(TileColorVisualConfigSchema.FieldchangeColorMaterialRes), typeof(string));
            }
        }

        public string changeColorThumbnailKeyVal
        {
            get
            {
                return (string)Convert.ChangeType(GetValue(TileColorVisualConfigSchema.FieldchangeColorThumbnail), typeof(string));
            }
        }

        public Thumbnail changeColorThumbnailVal
        {
            get
            {
                // The key getter runs twice, once for the null test and once for the lookup. A
                // null key gives null, and any other key goes to ThumbnailTable.GetByKey.
                return changeColorThumbnailKeyVal != null ? m_gameDB.ThumbnailTable.GetByKey(changeColorThumbnailKeyVal) : null;
            }
        }

        public string destroyColorMaterialResVal
        {
            get
            {
                return (string)Convert.ChangeType(GetValue(TileColorVisualConfigSchema.FielddestroyColorMaterialRes), typeof(string));
            }
        }

        public string textureResourcePathVal
        {
            get
            {
                return (string)Convert.ChangeType(GetValue(TileColorVisualConfigSchema.FieldtextureResourcePath), typeof(string));
            }
        }

    }
}
