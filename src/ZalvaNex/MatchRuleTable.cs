// This file is auto-generated.
// Changes to this file may cause incorrect behavior and will be lost when the code is regenerated.

using System.Linq;
using System;
using System.Collections.Generic;
using GameDBLibrary;

namespace ZalvaNex
{
    /// <summary>
    /// Typed view over the standalone MatchRule table with two fields, an int amount and an enum
    /// type backed by TelleFen.MatchRuleType; MatchConfig rows point at these rows by key, and
    /// MatchRule's getters convert amount with Convert.ChangeType but cast type directly.
    /// </summary>
    public class MatchRuleTable : TableBase
    {
		public MatchRuleTable(Func<string, RowBase> rowFactory) : base(MatchRuleSchema.TableName, KeyType.None, null, rowFactory)
        {
            m_fields = new Dictionary<string, FieldBase>
            {
      { MatchRuleSchema.Fieldamount, new FieldBase( MatchRuleSchema.Fieldamount , FieldType.Int, false,null) },
      { MatchRuleSchema.Fieldtype, new FieldBase( MatchRuleSchema.Fieldtype , FieldType.Enum, false,typeof(TelleFen.MatchRuleType)) },
            };
        }

        public MatchRule GetByKey(string key)
        {
            return (MatchRule)m_data[key];
        }

        public bool TryGetByKey(string key, out MatchRule row)
        {
            row = null;
            if (m_data.ContainsKey(key))
            {
                row = (MatchRule)(m_data[key]);
                // A key present with a null entry returns false just like a missing key, so
                // callers cannot tell the two apart from the result.
                return row != null;
            }
            return false;
        }

        public Dictionary<string, MatchRule> GetRows()
        {
            return m_data.ToDictionary(
                entry => entry.Key,
                entry => (MatchRule)(entry.Value));
        }
    }
}
