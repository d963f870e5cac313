/*
 * Holds TileDestroyColor rows under string keys. The constructor passes a DirectLink key kind tied
 * to "Tile" and registers damage, two float delays and a Reference column naming the Effect table.
 * The lookups read m_data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
    public class TileDestroyColorTable : TableBase
    {
        public TileDestroyColorTable(Func<string, RowBase> rowFactory)
          : base(TileDestroyColorSchema.TableName, KeyType.DirectLink, "Tile", rowFactory)
        {
            var fieldCache_TileDestroyColor = new Dictionary<string, FieldBase>();
            fieldCache_TileDestroyColor.Add(TileDestroyColorSchema.Fielddamage, new FieldBase(TileDestroyColorSchema.Fielddamage, FieldType.Int, false, null));
            fieldCache_TileDestroyColor.Add(TileDestroyColorSchema.Fielddelay, new FieldBase(TileDestroyColorSchema.Fielddelay, FieldType.Float, false, null));
            fieldCache_TileDestroyColor.Add(TileDestroyColorSchema.FielddelayOffset, new FieldBase(TileDestroyColorSchema.FielddelayOffset, FieldType.Float, false, null));
            // specialEffect is the only column in this table declared as Reference rather than
            // Resource. Its target, Effect, matches the table TileDestroyColor.specialEffectVal
            // reads from.
            fieldCache_TileDestroyColor.Add(TileDestroyColorSchema.FieldspecialEffect, new FieldBase(TileDestroyColorSchema.FieldspecialEffect, FieldType.Reference, false, "Effect"));
            m_fields = fieldCache_TileDestroyColor;
        }

		public TileDestroyColor GetByKey(string key)
        {
            return m_data[key] as TileDestroyColor;
        }

        public bool TryGetByKey(string key, out TileDestroyColor row)
        {
            row = null;
            // Presence is checked first, so an absent key returns false instead of reaching the
            // indexer. A row of another type also returns false.
            if (m_data.ContainsKey(key))
            {
                row = m_data[key] as TileDestroyColor;
                return row != null;
            }
            return false;
        }

        public Dictionary<string, TileDestroyColor> GetRows()
        {
            return m_data.ToDictionary(entry => entry.Key, entry => (TileDestroyColor)entry.Value);
        }
    }
}
