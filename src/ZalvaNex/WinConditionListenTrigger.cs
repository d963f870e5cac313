/*
 * Defines the WinConditionListenTrigger table with a single free-text trigger field. A lookup
 * reports absent or mistyped rows by returning false, and a row class reads the trigger as a
 * string.
 */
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
	}

	public class WinConditionListenTrigger : RowBase
	{
		public WinConditionListenTrigger(string key, GameDB gameDB) : base(key)
		{
		}

		/// <summary>
		/// A null stored value gives null; a non-string value is turned into its text form.
		/// </summary>
		public string triggerVal { get { return (string)Convert.ChangeType(GetValue(WinConditionListenTriggerSchema.Fieldtrigger), typeof(string)); } }
	}
}
