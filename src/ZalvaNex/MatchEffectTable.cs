// This file is auto-generated.
// Changes to this file may cause incorrect behavior and will be lost when the code is regenerated.

using System.Linq;
using System;
using System.Collections.Generic;
using GameDBLibrary;

namespace ZalvaNex
{
    /// <summary>
    /// Typed view over the MatchEffect table, grouped under the table named Effect via
    /// KeyType.Group; that name is a string literal here rather than a schema constant. Its one int
    /// field is minumunMatches, read back by MatchEffect.minumunMatchesVal.
    /// </summary>
    public class MatchEffectTable : TableBase
    {
		public MatchEffectTable(Func<string, RowBase> rowFactory) : base(MatchEffectSchema.TableName, KeyType.Group, "Effect", rowFactory)
        {
            m_fields = new Dictionary<string, FieldBase>
            {
      { MatchEffectSchema.FieldminumunMatches, new FieldBase( MatchEffectSchema.FieldminumunMatches , FieldType.Int, false,null) },
            };
        }

        public MatchEffect GetByKey(string key)
        {
            // Row keys such as MatchEffectSchema.KeyMessageEffectCooktastic can be passed here
            // directly.
            return (MatchEffect)m_data[key];
        }

        public bool TryGetByKey(string key, out MatchEffect row)
        {
            row = null;
            if (m_data.ContainsKey(key))
            {
                row = (MatchEffect)(m_data[key]);
                return row != null;
            }
            return false;
        }

        public Dictionary<string, MatchEffect> GetRows()
        {
            return m_data.ToDictionary(
                entry => entry.Key,
                entry => (MatchEffect)(entry.Value));
        }
    }
}
