// This file is auto-generated.
// Changes to this file may cause incorrect behavior and will be lost when the code is regenerated.

using System.Linq;
using System;
using System.Collections.Generic;
using GameDBLibrary;

namespace ZalvaNex
{
    /// <summary>
    /// Typed view over the LocalizationKey table: the constructor hands the base class the table
    /// name, no key grouping and the caller's row factory, and registers no fields, while the three
    /// lookups cast entries of the inherited m_data store to LocalizationKey.
    /// </summary>
    public class LocalizationKeyTable : TableBase
    {
		public LocalizationKeyTable(Func<string, RowBase> rowFactory) : base(LocalizationKeySchema.TableName, KeyType.None, null, rowFactory)
        {
            m_fields = new Dictionary<string, FieldBase>
            {
            };
        }

        public LocalizationKey GetByKey(string key)
        {
            // No existence check here, unlike TryGetByKey; a stored null comes back as null.
            return (LocalizationKey)m_data[key];
        }

        public bool TryGetByKey(string key, out LocalizationKey row)
        {
            row = null;
            if (m_data.ContainsKey(key))
            {
                row = (LocalizationKey)(m_data[key]);
                return row != null;
            }
            return false;
        }

        public Dictionary<string, LocalizationKey> GetRows()
        {
            return m_data.ToDictionary(
                entry => entry.Key,
                entry => (LocalizationKey)(entry.Value));
        }
    }
}
