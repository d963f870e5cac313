// This file is auto-generated.
// Changes to this file may cause incorrect behavior and will be lost when the code is regenerated.

using System.Linq;
using System;
using System.Collections.Generic;
using GameDBLibrary;

namespace ZalvaNex
{
    /// <summary>
    /// Typed view over the standalone LoseCondition table whose single field, type, is registered
    /// as an enum backed by TelleFen.LoseConditionType; LoseCondition.typeVal later casts the
    /// stored value straight to that enum.
    /// </summary>
    public class LoseConditionTable : TableBase
    {
		public LoseConditionTable(Func<string, RowBase> rowFactory) : base(LoseConditionSchema.TableName, KeyType.None, null, rowFactory)
        {
            m_fields = new Dictionary<string, FieldBase>
            {
      { LoseConditionSchema.Fieldtype, new FieldBase( LoseConditionSchema.Fieldtype , FieldType.Enum, false,typeof(TelleFen.LoseConditionType)) },
            };
        }

        public LoseCondition GetByKey(string key)
        {
            // The cast throws InvalidCastException if the entry is not a LoseCondition, for
            // example when the row factory passed to the constructor produces another row type.
            return (LoseCondition)m_data[key];
        }

        public bool TryGetByKey(string key, out LoseCondition row)
        {
            row = null;
            if (m_data.ContainsKey(key))
            {
                row = (LoseCondition)(m_data[key]);
                return row != null;
            }
            return false;
        }

        public Dictionary<string, LoseCondition> GetRows()
        {
            return m_data.ToDictionary(
                entry => entry.Key,
                entry => (LoseCondition)(entry.Value));
        }
    }
}
