/*
 * Gives typed access to the Thumbnail table. It declares KeyType.None and a single atlas field of
 * FieldType.Value that refers to the ThumbnailAtlas table, and it casts stored rows to Thumbnail
 * on lookup.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using GameDBLibrary;


namespace ZalvaNex
{
    public class ThumbnailTable : TableBase
    {
        public ThumbnailTable(Func<string, RowBase> rowFactory) :
            base(ThumbnailSchema.TableName, KeyType.None, null, rowFactory)
        {
            m_fields = new Dictionary<string, FieldBase>
                {
                    { ThumbnailSchema.Fieldatlas, new FieldBase(ThumbnailSchema.Fieldatlas, FieldType.Value, false, "ThumbnailAtlas") },
                };
        }

        public Thumbnail GetByKey(string key)
        {
            return m_data[key] as Thumbnail;
        }

        public bool TryGetByKey(string key, out Thumbnail row)
        {
            row = null;
            if(m_data.ContainsKey(key))
            {
                row = m_data[key] as Thumbnail;
                // Returns false both for a missing key and for a stored row that is not a
                // Thumbnail.
                return row != null;
            }
            return false;
        }

        public Dictionary<string, Thumbnail> GetRows()
        {
            // Builds a new dictionary on each call; the hard cast throws on any row that is not a
            // Thumbnail.
            return m_data.ToDictionary(entry => entry.Key,
                                       entry => (Thumbnail)entry.Value);        
        }
    }
}
