using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class LayerAnimationCondigSchema
	{
		public static string TableName = "LayerAnimationCondig";
		public static string FieldidleTrigger = "idleTrigger";
		public static string FieldhitTrigger = "hitTrigger";
		public static string FielddestroyTrigger = "destroyTrigger";
	}

	public class LayerAnimationCondigTable : TableBase
	{
		public LayerAnimationCondigTable(Func<string, RowBase> rowFactory) : base(LayerAnimationCondigSchema.TableName, KeyType.None, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ LayerAnimationCondigSchema.FieldidleTrigger, new FieldBase(LayerAnimationCondigSchema.FieldidleTrigger, FieldType.String, false, null) },
				{ LayerAnimationCondigSchema.FieldhitTrigger, new FieldBase(LayerAnimationCondigSchema.FieldhitTrigger, FieldType.String, false, null) },
				{ LayerAnimationCondigSchema.FielddestroyTrigger, new FieldBase(LayerAnimationCondigSchema.FielddestroyTrigger, FieldType.String, false, null) },
			};
		}

		public LayerAnimationCondig GetByKey(string key)
		{
			return m_data[key] as LayerAnimationCondig;
		}

		public bool TryGetByKey(string key, out LayerAnimationCondig row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as LayerAnimationCondig;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, LayerAnimationCondig> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (LayerAnimationCondig)entry.Value);
		}
	}

	public class LayerAnimationCondig : RowBase
	{
		private GameDB m_gameDB;

		public LayerAnimationCondig(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		public string idleTriggerVal { get { return (string)Convert.ChangeType(GetValue(LayerAnimationCondigSchema.FieldidleTrigger), typeof(string)); } }
		public string hitTriggerVal { get { return (string)Convert.ChangeType(GetValue(LayerAnimationCondigSchema.FieldhitTrigger), typeof(string)); } }
		public string destroyTriggerVal { get { return (string)Convert.ChangeType(GetValue(LayerAnimationCondigSchema.FielddestroyTrigger), typeof(string)); } }
	}
}
