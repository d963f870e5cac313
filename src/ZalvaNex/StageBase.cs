using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class StageBaseSchema
	{
		public static string TableName = "StageBase";
		public static string FieldresourcePath = "resourcePath";
	}

	public class StageBaseTable : TableBase
	{
		public StageBaseTable(Func<string, RowBase> rowFactory) : base(StageBaseSchema.TableName, KeyType.None, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ StageBaseSchema.FieldresourcePath, new FieldBase(StageBaseSchema.FieldresourcePath, FieldType.String, false, null) },
			};
		}

		public StageBase GetByKey(string key)
		{
			return m_data[key] as StageBase;
		}

		public bool TryGetByKey(string key, out StageBase row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as StageBase;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, StageBase> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (StageBase)entry.Value);
		}
	}

	public class StageBase : RowBase
	{
		private GameDB m_gameDB;

		public StageBase(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		public string resourcePathVal { get { return (string)Convert.ChangeType(GetValue(StageBaseSchema.FieldresourcePath), typeof(string)); } }
	}
}
