// This file is auto-generated.
// Changes to this file may cause incorrect behavior and will be lost when the code is regenerated.

using System.Linq;
using System;
using System.Collections.Generic;
using GameDBLibrary;

namespace ZalvaNex
{
    /// <summary>
    /// Typed view over the standalone MatchConfig table with one field, matchRules, registered as a
    /// foreign-key list into the MatchRule table; MatchConfig.matchRulesVal later resolves each
    /// listed key through MatchRuleTable.GetByKey.
    /// </summary>
    public class MatchConfigTable : TableBase
    {
		public MatchConfigTable(Func<string, RowBase> rowFactory) : base(MatchConfigSchema.TableName, KeyType.None, null, rowFactory)
        {
            // Unlike the single-reference fields elsewhere, matchRules is registered with true as
            // the third FieldBase argument; every other field in these tables passes false.
            m_fields = new Dictionary<string, FieldBase>
            {
      { MatchConfigSchema.FieldmatchRules, new FieldBase( MatchConfigSchema.FieldmatchRules , FieldType.ForeignKeyList, true,"MatchRule") },
            };
        }

        public MatchConfig GetByKey(string key)
        {
            return (MatchConfig)m_data[key];
        }

        public bool TryGetByKey(string key, out MatchConfig row)
        {
            row = null;
            if (m_data.ContainsKey(key))
            {
                row = (MatchConfig)(m_data[key]);
                return row != null;
            }
            return false;
        }

        public Dictionary<string, MatchConfig> GetRows()
        {
            return m_data.ToDictionary(
                entry => entry.Key,
                entry => (MatchConfig)(entry.Value));
        }
    }
}
