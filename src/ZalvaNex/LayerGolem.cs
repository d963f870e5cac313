using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class LayerGolemSchema
	{
		public static string TableName = "LayerGolem";
		public static string FielddamageToOpen = "damageToOpen";
		public static string FieldopenTrigger = "openTrigger";
	}

	public class LayerGolemTable : TableBase
	{
		public LayerGolemTable(Func<string, RowBase> rowFactory) : base(LayerGolemSchema.TableName, KeyType.Reference, "Layer", rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ LayerGolemSchema.FielddamageToOpen, new FieldBase(LayerGolemSchema.FielddamageToOpen, FieldType.Int, false, null) },
				{ LayerGolemSchema.FieldopenTrigger, new FieldBase(LayerGolemSchema.FieldopenTrigger, FieldType.String, false, null) },
			};
		}

		public LayerGolem GetByKey(string key)
		{
			return m_data[key] as LayerGolem;
		}

		public bool TryGetByKey(string key, out LayerGolem row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as LayerGolem;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, LayerGolem> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (LayerGolem)entry.Value);
		}
	}

	public class LayerGolem : RowBase
	{
		private GameDB m_gameDB;

		public LayerGolem(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		public int damageToOpenVal { get { return (int)Convert.ChangeType(GetValue(LayerGolemSchema.FielddamageToOpen), typeof(int)); } }
		public string openTriggerVal { get { return (string)Convert.ChangeType(GetValue(LayerGolemSchema.FieldopenTrigger), typeof(string)); } }
	}
}
