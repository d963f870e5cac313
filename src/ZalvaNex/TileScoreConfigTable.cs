/*
 * Describes the TileScoreConfig table to the GameDBLibrary base class and gives typed access to
 * its rows. The constructor hands the base the table name, the string key type and a row factory,
 * then lists the 13 FLOAT columns. The three accessors read the inherited m_data store and cast
 * each stored RowBase to TileScoreConfig.
 */
using System.Linq;
using System.Collections.Generic;
using GameDBLibrary;

namespace ZalvaNex
{
    public class TileScoreConfigTable : TableBase
    {
        /// <summary>
        /// Rows in m_data have to be TileScoreConfig instances for the accessors below to work. A
        /// row of another RowBase type makes GetByKey return null, makes TryGetByKey return false,
        /// and makes GetRows throw InvalidCastException.
        /// </summary>
        public TileScoreConfigTable(System.Func<string, RowBase> rowFactory) :
            base(ZalvaNex.TileScoreConfigSchema.TableName, KeyType.STRING, null, rowFactory)
        {
            TileScoreConfigTable self = this;
            // This is assigned in the constructor body, so it is set only after the base
            // constructor has returned. Each entry's key and FieldBase name are the same schema
            // string. Every column is FLOAT with null as the fourth argument, the slot that
            // carries an enum type or a referenced table name in TileTable.
            m_fields = new Dictionary<string, FieldBase>()
            {
                { TileScoreConfigSchema.FieldcollectMax, new FieldBase(TileScoreConfigSchema.FieldcollectMax, FieldType.FLOAT, false, null) },
                { TileScoreConfigSchema.FieldcollectMin, new FieldBase(TileScoreConfigSchema.FieldcollectMin, FieldType.FLOAT, false, null) },
                { TileScoreConfigSchema.FielddestroyedMax, new FieldBase(TileScoreConfigSchema.FielddestroyedMax, FieldType.FLOAT, false, null) },
                { TileScoreConfigSchema.FielddestroyedMin, new FieldBase(TileScoreConfigSchema.FielddestroyedMin, FieldType.FLOAT, false, null) },
                { TileScoreConfigSchema.FieldisolatedMatchedMax, new FieldBase(TileScoreConfigSchema.FieldisolatedMatchedMax, FieldType.FLOAT, false, null) },
                { TileScoreConfigSchema.FieldisolatedMatchedMin, new FieldBase(TileScoreConfigSchema.FieldisolatedMatchedMin, FieldType.FLOAT, false, null) },
                { TileScoreConfigSchema.FieldmatchedMax, new FieldBase(TileScoreConfigSchema.FieldmatchedMax, FieldType.FLOAT, false, null) },
                { TileScoreConfigSchema.FieldmatchedMin, new FieldBase(TileScoreConfigSchema.FieldmatchedMin, FieldType.FLOAT, false, null) },
                { TileScoreConfigSchema.FieldpartyTimeMax, new FieldBase(TileScoreConfigSchema.FieldpartyTimeMax, FieldType.FLOAT, false, null) },
                { TileScoreConfigSchema.FieldpartyTimeMin, new FieldBase(TileScoreConfigSchema.FieldpartyTimeMin, FieldType.FLOAT, false, null) },
                { TileScoreConfigSchema.FieldscoreBase, new FieldBase(TileScoreConfigSchema.FieldscoreBase, FieldType.FLOAT, false, null) },
                { TileScoreConfigSchema.FieldscoreMultiplierMax, new FieldBase(TileScoreConfigSchema.FieldscoreMultiplierMax, FieldType.FLOAT, false, null) },
                { TileScoreConfigSchema.FieldscoreMultiplierMin, new FieldBase(TileScoreConfigSchema.FieldscoreMultiplierMin, FieldType.FLOAT, false, null) }
            };
        }

        /// <summary>
        /// There is no existence check here, so a missing key gets whatever m_data's indexer does
        /// for it; use TryGetByKey when the key may be absent.
        /// </summary>
        public TileScoreConfig GetByKey(string key)
        {
            return m_data[key] as TileScoreConfig;
        }

        /// <summary>
        /// row is cleared first so that it is null on every false return, whether the key is absent
        /// or its row is not a TileScoreConfig.
        /// </summary>
        public bool TryGetByKey(string key, out TileScoreConfig row)
        {
            row = null;

            if (m_data.ContainsKey(key))
            {
                row = m_data[key] as TileScoreConfig;
                return (row != null);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// This builds a new Dictionary on each call, so adding or removing entries in the result
        /// leaves the table unchanged, though the row objects are shared. The explicit cast throws
        /// on any row of another type instead of skipping it.
        /// </summary>
        public Dictionary<string, TileScoreConfig> GetRows()
        {
            return m_data.ToDictionary( entry => entry.Key, entry => (TileScoreConfig)entry.Value);
        }
    }
}
