/*
 * Declares the StageBase table, which has a single resourcePath string field under KeyType.None,
 * along with the row type that Stage.baseVal resolves.
 */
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

		/// <summary>
		/// Does not check for the key before indexing m_data; the as cast makes a stored row of
		/// another type come back as null.
		/// </summary>
		public StageBase GetByKey(string key)
		{
			return m_data[key] as StageBase;
		}
	}

	public class StageBase : RowBase
	{
		public StageBase(string key, GameDB gameDB) : base(key)
		{
		}

		public string resourcePathVal { get { return (string)Convert.ChangeType(GetValue(StageBaseSchema.FieldresourcePath), typeof(string)); } }
	}
}
