/*
 * Describes the TileSoundConfig table to TableBase and gives typed access to its rows. The
 * constructor passes the table name, the string key type and the row factory to the base, then
 * declares the ten STRING trigger columns. GetByKey, TryGetByKey and GetRows read m_data and cast
 * rows to TileSoundConfig.
 */
using System.Linq;
using System.Collections.Generic;
using GameDBLibrary;

namespace ZalvaNex
{
    public class TileSoundConfigTable : TableBase
    {
        public TileSoundConfigTable(System.Func<string, RowBase> rowFactory) :
            base(ZalvaNex.TileSoundConfigSchema.TableName, KeyType.STRING, null, rowFactory)
        {
            TileSoundConfigTable self = this;
            // This replaces m_fields after the base constructor has run. Each key equals its
            // FieldBase name, and all ten columns are STRING with a null fourth argument.
            m_fields = new Dictionary<string, FieldBase>()
            {
                { TileSoundConfigSchema.FieldattachTrigger, new FieldBase(TileSoundConfigSchema.FieldattachTrigger, FieldType.STRING, false, null) },
                { TileSoundConfigSchema.FieldbounceTrigger, new FieldBase(TileSoundConfigSchema.FieldbounceTrigger, FieldType.STRING, false, null) },
                { TileSoundConfigSchema.FieldcollectTrigger, new FieldBase(TileSoundConfigSchema.FieldcollectTrigger, FieldType.STRING, false, null) },
                { TileSoundConfigSchema.FielddamageTrigger, new FieldBase(TileSoundConfigSchema.FielddamageTrigger, FieldType.STRING, false, null) },
                { TileSoundConfigSchema.FielddestroyTrigger, new FieldBase(TileSoundConfigSchema.FielddestroyTrigger, FieldType.STRING, false, null) },
                { TileSoundConfigSchema.FielddetachTrigger, new FieldBase(TileSoundConfigSchema.FielddetachTrigger, FieldType.STRING, false, null) },
                { TileSoundConfigSchema.FieldfallTrigger, new FieldBase(TileSoundConfigSchema.FieldfallTrigger, FieldType.STRING, false, null) },
                { TileSoundConfigSchema.FieldmatchedTrigger, new FieldBase(TileSoundConfigSchema.FieldmatchedTrigger, FieldType.STRING, false, null) },
                { TileSoundConfigSchema.FieldperfectCollectTrigger, new FieldBase(TileSoundConfigSchema.FieldperfectCollectTrigger, FieldType.STRING, false, null) },
                { TileSoundConfigSchema.FieldwallBounceTrigger, new FieldBase(TileSoundConfigSchema.FieldwallBounceTrigger, FieldType.STRING, false, null) }
            };
        }

        /// <summary>
        /// Because of the as cast, this returns null rather than throwing when the stored row is
        /// not a TileSoundConfig. A missing key is not checked here.
        /// </summary>
        public TileSoundConfig GetByKey(string key)
        {
            return m_data[key] as TileSoundConfig;
        }

        /// <summary>
        /// This returns true only when the key exists and its row is a TileSoundConfig; row stays
        /// null otherwise.
        /// </summary>
        public bool TryGetByKey(string key, out TileSoundConfig row)
        {
            row = null;

            if (m_data.ContainsKey(key))
            {
                row = m_data[key] as TileSoundConfig;
                return (row != null);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// This makes a fresh copy on each call, and its hard cast throws InvalidCastException on a
        /// row of another type.
        /// </summary>
        public Dictionary<string, TileSoundConfig> GetRows()
        {
            return m_data.ToDictionary( entry => entry.Key, entry => (TileSoundConfig)entry.Value);
        }
    }
}
