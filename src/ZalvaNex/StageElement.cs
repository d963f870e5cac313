/*
 * Declares the StageElement table, with a resourcePath string and a float delay field, and the row
 * type that StageElementsSet.elementsVal resolves key by key. The table offers three reads: a
 * direct GetByKey, a checked TryGetByKey and a copy of all rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class StageElementSchema
	{
		public static string TableName = "StageElement";
		public static string FieldresourcePath = "resourcePath";
		public static string Fielddelay = "delay";
	}

	public class StageElementTable : TableBase
	{
		public StageElementTable(Func<string, RowBase> rowFactory) : base(StageElementSchema.TableName, KeyType.None, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ StageElementSchema.FieldresourcePath, new FieldBase(StageElementSchema.FieldresourcePath, FieldType.String, false, null) },
				{ StageElementSchema.Fielddelay, new FieldBase(StageElementSchema.Fielddelay, FieldType.Float, false, null) },
			};
		}

		/// <summary>
		/// Used by StageElementsSet.elementsVal; indexes m_data with no presence check first.
		/// </summary>
		public StageElement GetByKey(string key)
		{
			return m_data[key] as StageElement;
		}

		/// <summary>
		/// The checked form of the lookup: false for a missing key or a row of another type, with
		/// row left null.
		/// </summary>
		public bool TryGetByKey(string key, out StageElement row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as StageElement;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, StageElement> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (StageElement)entry.Value);
		}
	}

	public class StageElement : RowBase
	{
		public StageElement(string key, GameDB gameDB) : base(key)
		{
		}

		public string resourcePathVal { get { return (string)Convert.ChangeType(GetValue(StageElementSchema.FieldresourcePath), typeof(string)); } }
	}
}
