/*
 * Holds TileDamageBySource rows under string keys. The constructor passes a Generated key kind
 * with no key type and registers an int damage column and two Resource columns that both name the
 * Tile table. The lookups read the string-keyed m_data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
    public class TileDamageBySourceTable : TableBase
    {
        public TileDamageBySourceTable(Func<string, RowBase> rowFactory)
          : base(TileDamageBySourceSchema.TableName, KeyType.Generated, null, rowFactory)
        {
            var fieldCache_TileDamageBySource = new Dictionary<string, FieldBase>();
            fieldCache_TileDamageBySource.Add(TileDamageBySourceSchema.Fielddamage, new FieldBase(TileDamageBySourceSchema.Fielddamage, FieldType.Int, false, null));
            fieldCache_TileDamageBySource.Add(TileDamageBySourceSchema.FieldsourceId, new FieldBase(TileDamageBySourceSchema.FieldsourceId, FieldType.Resource, false, "Tile"));
            fieldCache_TileDamageBySource.Add(TileDamageBySourceSchema.FieldtileId, new FieldBase(TileDamageBySourceSchema.FieldtileId, FieldType.Resource, false, "Tile"));
            m_fields = fieldCache_TileDamageBySource;
        }

		public TileDamageBySource GetByKey(string key)
        {
            // Returns null through as when the entry exists but is another row type. An unknown
            // key goes to the indexer of m_data without a check.
            return m_data[key] as TileDamageBySource;
        }

        public bool TryGetByKey(string key, out TileDamageBySource row)
        {
            row = null;
            if (m_data.ContainsKey(key))
            {
                row = m_data[key] as TileDamageBySource;
                return row != null;
            }
            return false;
        }

        public Dictionary<string, TileDamageBySource> GetRows()
        {
            // The explicit cast makes GetRows throw on an entry of another row type, where
            // TryGetByKey would just return false.
            return m_data.ToDictionary(entry => entry.Key, entry => (TileDamageBySource)entry.Value);
        }
    }
}
