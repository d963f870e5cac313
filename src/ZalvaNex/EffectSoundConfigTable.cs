/*
 * Registers the EffectSoundConfig table's two string columns, start trigger and finish trigger,
 * and gives typed row access. GetByKey indexes m_data directly. TryGetByKey checks the key first
 * and reports false for absent keys or for rows of another type. GetRows copies every row into a
 * new dictionary and throws if any row is not an EffectSoundConfig.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public class EffectSoundConfigTable : TableBase
	{
		public EffectSoundConfigTable(Func<string, RowBase> rowFactory) : base(EffectSoundConfigSchema.TableName, KeyType.None, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ EffectSoundConfigSchema.FieldfinishTrigger, new FieldBase(EffectSoundConfigSchema.FieldfinishTrigger, FieldType.String, false, null) },
				{ EffectSoundConfigSchema.FieldstartTrigger, new FieldBase(EffectSoundConfigSchema.FieldstartTrigger, FieldType.String, false, null) },
			};
		}

		public EffectSoundConfig GetByKey(string key)
		{
			return m_data[key] as EffectSoundConfig;
		}

		public bool TryGetByKey(string key, out EffectSoundConfig row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as EffectSoundConfig;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, EffectSoundConfig> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (EffectSoundConfig)entry.Value);
		}
	}
}
