/*
 * Declares the WinCondition table's five fields, four strings and one enum of
 * TelleFen.WinConditionType. It gives three ways to read rows: an unchecked lookup, a checked one
 * and a copy of all rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class WinConditionSchema
	{
		public static string TableName = "WinCondition";
		public static string Fielddescription = "description";
		public static string Fieldtype = "type";
		public static string FielduiControllerPath = "uiControllerPath";
		public static string FielduiLevelInfoControllerPath = "uiLevelInfoControllerPath";
		public static string Fielduncompleted_message = "uncompleted_message";
	}

	public class WinConditionTable : TableBase
	{
		public WinConditionTable(Func<string, RowBase> rowFactory) : base(WinConditionSchema.TableName, KeyType.None, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ WinConditionSchema.Fielddescription, new FieldBase(WinConditionSchema.Fielddescription, FieldType.String, false, null) },
				{ WinConditionSchema.Fieldtype, new FieldBase(WinConditionSchema.Fieldtype, FieldType.Enum, false, typeof(TelleFen.WinConditionType)) },
				{ WinConditionSchema.FielduiControllerPath, new FieldBase(WinConditionSchema.FielduiControllerPath, FieldType.String, false, null) },
				{ WinConditionSchema.FielduiLevelInfoControllerPath, new FieldBase(WinConditionSchema.FielduiLevelInfoControllerPath, FieldType.String, false, null) },
				{ WinConditionSchema.Fielduncompleted_message, new FieldBase(WinConditionSchema.Fielduncompleted_message, FieldType.String, false, null) },
			};
		}

		public WinCondition GetByKey(string key)
		{
			// Indexes without a check, so an absent key is left to m_data's indexer; TryGetByKey
			// answers false instead.
			return m_data[key] as WinCondition;
		}

		public bool TryGetByKey(string key, out WinCondition row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as WinCondition;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, WinCondition> GetRows()
		{
			// Builds a new dictionary, so adding or removing entries leaves the table alone, but
			// the rows are the same objects. The hard cast throws InvalidCastException for a
			// stored row that is not a WinCondition, where the lookups give null.
			return m_data.ToDictionary(entry => entry.Key, entry => (WinCondition)entry.Value);
		}
	}
}
