using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class LayerSoundConfigSchema
	{
		public static string TableName = "LayerSoundConfig";
		public static string FieldshowTrigger = "showTrigger";
		public static string FielddamageTrigger = "damageTrigger";
		public static string FielddestroyTrigger = "destroyTrigger";
	}

	public class LayerSoundConfigTable : TableBase
	{
		public LayerSoundConfigTable(Func<string, RowBase> rowFactory) : base(LayerSoundConfigSchema.TableName, KeyType.None, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ LayerSoundConfigSchema.FieldshowTrigger, new FieldBase(LayerSoundConfigSchema.FieldshowTrigger, FieldType.String, false, null) },
				{ LayerSoundConfigSchema.FielddamageTrigger, new FieldBase(LayerSoundConfigSchema.FielddamageTrigger, FieldType.String, false, null) },
				{ LayerSoundConfigSchema.FielddestroyTrigger, new FieldBase(LayerSoundConfigSchema.FielddestroyTrigger, FieldType.String, false, null) },
			};
		}

		public LayerSoundConfig GetByKey(string key)
		{
			return m_data[key] as LayerSoundConfig;
		}

		public bool TryGetByKey(string key, out LayerSoundConfig row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as LayerSoundConfig;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, LayerSoundConfig> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (LayerSoundConfig)entry.Value);
		}
	}

	public class LayerSoundConfig : RowBase
	{
		private GameDB m_gameDB;

		public LayerSoundConfig(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		public string showTriggerVal { get { return (string)Convert.ChangeType(GetValue(LayerSoundConfigSchema.FieldshowTrigger), typeof(string)); } }
		public string damageTriggerVal { get { return (string)Convert.ChangeType(GetValue(LayerSoundConfigSchema.FielddamageTrigger), typeof(string)); } }
		public string destroyTriggerVal { get { return (string)Convert.ChangeType(GetValue(LayerSoundConfigSchema.FielddestroyTrigger), typeof(string)); } }
	}
}
