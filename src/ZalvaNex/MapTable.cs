// This file is auto-generated.
// Changes to this file may cause incorrect behavior and will be lost when the code is regenerated.

using System.Linq;
using System;
using System.Collections.Generic;
using GameDBLibrary;

namespace ZalvaNex
{
    /// <summary>
    /// Typed view over the standalone Map table, registering resourcePath as a plain string field
    /// and casting entries of the inherited m_data store to Map in GetByKey, TryGetByKey and
    /// GetRows.
    /// </summary>
    public class MapTable : TableBase
    {
		public MapTable(Func<string, RowBase> rowFactory) : base(MapSchema.TableName, KeyType.None, null, rowFactory)
        {
            m_fields = new Dictionary<string, FieldBase>
            {
      { MapSchema.FieldresourcePath, new FieldBase( MapSchema.FieldresourcePath , FieldType.String, false,null) },
            };
        }

        public Map GetByKey(string key)
        {
            // Pair with a MapSchema Key constant, such as GetByKey(MapSchema.KeyMapDefault), to
            // avoid literal row keys.
            return (Map)m_data[key];
        }

        public bool TryGetByKey(string key, out Map row)
        {
            // Cleared first so a false return always leaves row null.
            row = null;
            if (m_data.ContainsKey(key))
            {
                row = (Map)(m_data[key]);
                return row != null;
            }
            return false;
        }

        public Dictionary<string, Map> GetRows()
        {
            return m_data.ToDictionary(
                entry => entry.Key,
                entry => (Map)(entry.Value));
        }
    }
}
