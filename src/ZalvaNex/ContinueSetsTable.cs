/*
 * Describes the ContinueSets table: it is string-keyed, and its field map gives each column a type
 * and, for reference columns, a target table name. It also offers typed lookups over the rows that
 * the base class keeps in m_data. The row factory is passed to the base, which uses it to build
 * rows. A stored row of another type comes back as null from the as-casts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using ZalvaNex;

namespace ZalvaNex
{
    //-----------------------------------------
    // table
    public class ContinueSetsTable : TableBase
    {
        public ContinueSetsTable( Func<string,RowBase> rowFactory ) : base( ContinueSetsSchema.TableName, KeyType.StringType, null, rowFactory  )
        {
            // The keys match the names that the ContinueSets getters pass to GetValue, so renaming
            // an entry here breaks the matching getter.
            m_fields = new Dictionary<string, FieldBase>()
            {
                {ContinueSetsSchema.FieldcontinueProductList, new FieldBase(ContinueSetsSchema.FieldcontinueProductList, FieldType.List, true, @"Product")},
                {ContinueSetsSchema.FieldisEventContinue, new FieldBase(ContinueSetsSchema.FieldisEventContinue, FieldType.Boolean, false, null)},
                {ContinueSetsSchema.FieldminLevel, new FieldBase(ContinueSetsSchema.FieldminLevel, FieldType.List, false, @"Level")}
            };
        }
        public ContinueSets GetByKey(string key)
        {
            // Unlike TryGetByKey, this does no presence check, so a missing key behaves as
            // m_data's indexer does.
            return m_data[key] as ContinueSets;
        }
        public bool TryGetByKey(string key, out ContinueSets row)
        {
            row = null;
            if(m_data.ContainsKey(key))
            {
                row = m_data[key] as ContinueSets;
                // A present key that holds a row of another type gives false, with row set to
                // null.
                return row != null;
            }
            return false;
        }
        public Dictionary<string, ContinueSets> GetRows()
        {
            // Builds a new dictionary on each call. The direct cast throws InvalidCastException if
            // any stored row is not a ContinueSets.
            return m_data.ToDictionary(entry => (string)entry.Key, entry => (ContinueSets)entry.Value);
        }
    }
}
