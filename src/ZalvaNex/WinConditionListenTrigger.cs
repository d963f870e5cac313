using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class WinConditionListenTriggerSchema
	{
		public static string TableName = "WinConditionListenTrigger";
		public static string Fieldtrigger = "trigger";
	}

	public class WinConditionListenTriggerTable : TableBase
	{
		public WinConditionListenTriggerTable(Func<string, RowBase> rowFactory) : base(WinConditionListenTriggerSchema.TableName, KeyType.KeyString, "WinCondition", rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ WinConditionListenTriggerSchema.Fieldtrigger, new FieldBase(WinConditionListenTriggerSchema.Fieldtrigger, FieldType.String, false, null) },
			};
		}

		public WinConditionListenTrigger GetByKey(string key)
		{
			return m_data[key] as WinConditionListenTrigger;
		}

		public bool TryGetByKey(string key, out WinConditionListenTrigger row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as WinConditionListenTrigger;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, WinConditionListenTrigger> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (WinConditionListenTrigger)entry.Value);
		}
	}

	public class WinConditionListenTrigger : RowBase
	{
		private GameDB m_gameDB;

		public WinConditionListenTrigger(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		public string triggerVal { get { return (string)Convert.ChangeType(GetValue(WinConditionListenTriggerSchema.Fieldtrigger), typeof(string)); } }
	}
}
