using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class StageBackgroundSchema
	{
		public static string TableName = "StageBackground";
		public static string FieldresourcePath = "resourcePath";
	}

	public class StageBackgroundTable : TableBase
	{
		public StageBackgroundTable(Func<string, RowBase> rowFactory) : base(StageBackgroundSchema.TableName, KeyType.None, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ StageBackgroundSchema.FieldresourcePath, new FieldBase(StageBackgroundSchema.FieldresourcePath, FieldType.String, false, null) },
			};
		}

		public StageBackground GetByKey(string key)
		{
			return m_data[key] as StageBackground;
		}

		public bool TryGetByKey(string key, out StageBackground row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as StageBackground;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, StageBackground> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (StageBackground)entry.Value);
		}
	}

	public class StageBackground : RowBase
	{
		private GameDB m_gameDB;

		public StageBackground(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		public string resourcePathVal { get { return (string)Convert.ChangeType(GetValue(StageBackgroundSchema.FieldresourcePath), typeof(string)); } }
	}
}
