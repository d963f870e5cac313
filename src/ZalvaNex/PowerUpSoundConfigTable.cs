/*
 * Declares the PowerUpSoundConfig table with two string fields and gives typed access to its rows.
 * The rows are built by the rowFactory passed to the base class and held in m_data, and the lookup
 * methods cast them back to PowerUpSoundConfig.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using GameDBLibrary;

namespace ZalvaNex
{
	public class PowerUpSoundConfigTable : TableBase
	{
		public PowerUpSoundConfigTable(Func<string, RowBase> rowFactory) : base(PowerUpSoundConfigSchema.TableName, KeyType.NotForeign, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>{
				{PowerUpSoundConfigSchema.FieldactionsTrigger , new FieldBase(PowerUpSoundConfigSchema.FieldactionsTrigger , global::GameDBLibrary.FieldType.StringField, false, null)},				
				{PowerUpSoundConfigSchema.FieldactivateTrigger , new FieldBase(PowerUpSoundConfigSchema.FieldactivateTrigger , global::GameDBLibrary.FieldType.StringField, false, null)},				
			};
        }

		public PowerUpSoundConfig GetByKey(string key)
		{
			return m_data[key] as PowerUpSoundConfig;
		}

		/// <summary>
		/// Returns false both when the key is absent and when the stored row is not a
		/// PowerUpSoundConfig, and leaves row null in either case.
		/// </summary>
		public bool TryGetByKey(string key, out PowerUpSoundConfig row)
		{
			row = null;
			if(m_data.ContainsKey(key))
			{
				row = m_data[key] as PowerUpSoundConfig;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, PowerUpSoundConfig> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => entry.Value as PowerUpSoundConfig);
		}
    }
}
