// This file is auto-generated.
// Changes to this file may cause incorrect behavior and will be lost when the code is regenerated.

using System.Linq;
using System;
using System.Collections.Generic;
using GameDBLibrary;

namespace ZalvaNex
{
    /// <summary>
    /// Typed view over the LoseConditionEffectConfig table, passing KeyType.Group with the
    /// LoseCondition table name to the base class rather than the None and null used by standalone
    /// tables. Two foreign-key-list fields pointing at the Effect table are registered, and
    /// GetByKey, TryGetByKey and GetRows cast entries of the inherited m_data store to
    /// LoseConditionEffectConfig.
    /// </summary>
    public class LoseConditionEffectConfigTable : TableBase
    {
		public LoseConditionEffectConfigTable(Func<string, RowBase> rowFactory) : base(LoseConditionEffectConfigSchema.TableName, KeyType.Group, LoseConditionSchema.TableName, rowFactory)
        {
            m_fields = new Dictionary<string, FieldBase>
            {
      { LoseConditionEffectConfigSchema.FieldcompletedEffectId, new FieldBase( LoseConditionEffectConfigSchema.FieldcompletedEffectId , FieldType.ForeignKeyList, false,"Effect") },
      { LoseConditionEffectConfigSchema.FieldstepEffectId, new FieldBase( LoseConditionEffectConfigSchema.FieldstepEffectId , FieldType.ForeignKeyList, false,"Effect") },
            };
        }

        public LoseConditionEffectConfig GetByKey(string key)
        {
            return (LoseConditionEffectConfig)m_data[key];
        }

        public bool TryGetByKey(string key, out LoseConditionEffectConfig row)
        {
            row = null;
            if (m_data.ContainsKey(key))
            {
                row = (LoseConditionEffectConfig)(m_data[key]);
                // Returns false both when the key is absent and when it maps to null, so row is
                // null whenever the result is false.
                return row != null;
            }
            return false;
        }

        public Dictionary<string, LoseConditionEffectConfig> GetRows()
        {
            return m_data.ToDictionary(
                entry => entry.Key,
                entry => (LoseConditionEffectConfig)(entry.Value));
        }
    }
}
