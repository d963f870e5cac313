/*
 * Holds TileColorVisualConfig rows keyed by TileColor, in the same way as the priority table. The
 * constructor passes a Custom key kind tied to the enum and registers four columns. The lookups
 * turn the enum into its name before reading the string-keyed m_data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
    public class TileColorVisualConfigTable : TableBase
    {
        public TileColorVisualConfigTable(Func<string, RowBase> rowFactory)
          : base(TileColorVisualConfigSchema.TableName, KeyType.Custom, typeof(TelleFen.TileColor), rowFactory)
        {
            var fieldCache_TileColorVisualConfig = new Dictionary<string, FieldBase>();
            fieldCache_TileColorVisualConfig.Add(TileColorVisualConfigSchema.FieldchangeColorMaterialRes, new FieldBase(TileColorVisualConfigSchema.FieldchangeColorMaterialRes, FieldType.String, false, null));
            // The thumbnail column is a Resource field whose fourth argument names the Thumbnail
            // table. That matches the table TileColorVisualConfig.changeColorThumbnailVal reads
            // from, and the other three columns are plain strings.
            fieldCache_TileColorVisualConfig.Add(TileColorVisualConfigSchema.FieldchangeColorThumbnail, new FieldBase(TileColorVisualConfigSchema.FieldchangeColorThumbnail, FieldType.Resource, false, "Thumbnail"));
            fieldCache_TileColorVisualConfig.Add(TileColorVisualConfigSchema.FielddestroyColorMaterialRes, new FieldBase(TileColorVisualConfigSchema.FielddestroyColorMaterialRes, FieldType.String, false, null));
            fieldCache_TileColorVisualConfig.Add(TileColorVisualConfigSchema.FieldtextureResourcePath, new FieldBase(TileColorVisualConfigSchema.FieldtextureResourcePath, FieldType.String, false, null));
            m_fields = fieldCache_TileColorVisualConfig;
        }

        public TileColorVisualConfig GetByKey(TelleFen.TileColor key)
        {
            // There is no presence check, so a color with no row goes straight to the indexer of
            // m_data. TryGetByKey returns false for such a color instead.
            return m_data[key.ToString()] as TileColorVisualConfig;
        }

        public bool TryGetByKey(TelleFen.TileColor key, out TileColorVisualConfig row)
        {
            row = null;
            if (m_data.ContainsKey(key.ToString()))
            {
                row = m_data[key.ToString()] as TileColorVisualConfig;
                return row != null;
            }
            return false;
        }

        public Dictionary<TelleFen.TileColor, TileColorVisualConfig> GetRows()
        {
            return m_data.ToDictionary(entry => (TelleFen.TileColor)Enum.Parse(typeof(TelleFen.TileColor), entry.Key), entry => (TileColorVisualConfig)entry.Value);
        }
    }
}
