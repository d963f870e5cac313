/*
 * Holds TileDamageConfig rows under string keys. The constructor sets a Generated key kind with no
 * key type and registers four Bool columns. After that, GetByKey, TryGetByKey and GetRows read
 * m_data in the same way as the other string-keyed tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
    public class TileDamageConfigTable : TableBase
    {
        public TileDamageConfigTable(Func<string, RowBase> rowFactory)
          : base(TileDamageConfigSchema.TableName, KeyType.Generated, null, rowFactory)
        {
            var fieldCache_TileDamageConfig = new Dictionary<string, FieldBase>();
            fieldCache_TileDamageConfig.Add(TileDamageConfigSchema.FieldbyIsolatedMatch, new FieldBase(TileDamageConfigSchema.FieldbyIsolatedMatch, FieldType.Bool, false, null));
            fieldCache_TileDamageConfig.Add(TileDamageConfigSchema.FieldbyMatch, new FieldBase(TileDamageConfigSchema.FieldbyMatch, FieldType.Bool, false, null));
            fieldCache_TileDamageConfig.Add(TileDamageConfigSchema.FieldbyPowerUps, new FieldBase(TileDamageConfigSchema.FieldbyPowerUps, FieldType.Bool, false, null));
            fieldCache_TileDamageConfig.Add(TileDamageConfigSchema.FieldbySpecials, new FieldBase(TileDamageConfigSchema.FieldbySpecials, FieldType.Bool, false, null));
            m_fields = fieldCache_TileDamageConfig;
        }

		public TileDamageConfig GetByKey(string key)
        {
            // Unlike TryGetByKey, this has no presence check, and an entry of another type comes
            // back as null.
            return m_data[key] as TileDamageConfig;
        }

        public bool TryGetByKey(string key, out TileDamageConfig row)
        {
            row = null;
            // Returns false both for an absent key and for a present entry that is not a
            // TileDamageConfig, leaving row null in each case.
            if (m_data.ContainsKey(key))
            {
                row = m_data[key] as TileDamageConfig;
                return row != null;
            }
            return false;
        }

        public Dictionary<string, TileDamageConfig> GetRows()
        {
            return m_data.ToDictionary(entry => entry.Key, entry => (TileDamageConfig)entry.Value);
        }
    }
}
