//----------------------------------------
// This is an auto-generated file.  
// DO NOT MODIFY BY HAND
// Table: ThumbnailAtlas
//----------------------------------------

using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
    public class ThumbnailAtlasTable : TableBase
    {

        public ThumbnailAtlasTable(Func<string, RowBase> rowFactory)
            : base(ThumbnailAtlasSchema.TableName, KeyType.PRIMARY, null, rowFactory)
        {
            // Registers both ThumbnailAtlas fields under their schema names; ThumbnailAtlas reads
            // them back with the same constants, so the map keys and the lookups stay in step.
            m_fields = new Dictionary<string, FieldBase>
            {
                {ThumbnailAtlasSchema.FieldisPersistent, new FieldBase(ThumbnailAtlasSchema.FieldisPersistent, FieldType.BOOLEAN, false)},
                {ThumbnailAtlasSchema.Fieldpath, new FieldBase(ThumbnailAtlasSchema.Fieldpath, FieldType.STRING, false)},
            };

        }

        /// <summary>
        /// There is no presence check, so an absent key fails in whatever way m_data's indexer
        /// does; a row of another type comes back as null through as.
        /// </summary>
        public ThumbnailAtlas GetByKey(string key) { return m_data[key] as ThumbnailAtlas; }
        /// <summary>
        /// Use this when the key may be missing: a false result with a null row covers both an
        /// absent key and a stored value that is not a ThumbnailAtlas.
        /// </summary>
        public bool TryGetByKey(string key, out ThumbnailAtlas row)
        {
            row = null;
            if (m_data.ContainsKey(key))
            {
                row =  m_data[key] as ThumbnailAtlas;
                return row != null;
            }
            return false;
        }
        

        public Dictionary<string, ThumbnailAtlas> GetRows()
        {
            // Builds a new dictionary on every call, so adding or removing entries in it leaves
            // the table unchanged, while the row objects themselves are shared. The hard cast
            // throws InvalidCastException for a non-null row of another type.
            return m_data.ToDictionary(entry => entry.Key, entry => (ThumbnailAtlas)entry.Value);
        }
    }
}
