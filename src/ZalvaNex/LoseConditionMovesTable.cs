// This file is auto-generated.
// Changes to this file may cause incorrect behavior and will be lost when the code is regenerated.

using System.Linq;
using System;
using System.Collections.Generic;
using GameDBLibrary;

namespace ZalvaNex
{
    /// <summary>
    /// Typed view over the LoseConditionMoves table, grouped under the LoseCondition table like
    /// LoseConditionEffectConfigTable but with no registered fields, so its rows carry only their
    /// keys as far as this class describes them.
    /// </summary>
    public class LoseConditionMovesTable : TableBase
    {
		public LoseConditionMovesTable(Func<string, RowBase> rowFactory) : base(LoseConditionMovesSchema.TableName, KeyType.Group, LoseConditionSchema.TableName, rowFactory)
        {
            m_fields = new Dictionary<string, FieldBase>
            {
            };
        }

        public LoseConditionMoves GetByKey(string key)
        {
            return (LoseConditionMoves)m_data[key];
        }

        public bool TryGetByKey(string key, out LoseConditionMoves row)
        {
            row = null;
            if (m_data.ContainsKey(key))
            {
                row = (LoseConditionMoves)(m_data[key]);
                return row != null;
            }
            return false;
        }

        public Dictionary<string, LoseConditionMoves> GetRows()
        {
            // Builds a fresh dictionary on each call; adding or removing entries in it leaves
            // m_data untouched, though the row objects themselves are shared.
            return m_data.ToDictionary(
                entry => entry.Key,
                entry => (LoseConditionMoves)(entry.Value));
        }
    }
}
