/*
 * Declares the StageBackground table, which has a single resourcePath string field under
 * KeyType.None, along with the row type that Stage.backgroundVal resolves through GetByKey.
 */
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

		/// <summary>
		/// Indexes m_data directly with no presence check, unlike the TryGetByKey methods; a stored
		/// row of another type comes back as null through the as cast.
		/// </summary>
		public StageBackground GetByKey(string key)
		{
			return m_data[key] as StageBackground;
		}
	}

	public class StageBackground : RowBase
	{
		public StageBackground(string key, GameDB gameDB) : base(key)
		{
		}

		public string resourcePathVal { get { return (string)Convert.ChangeType(GetValue(StageBackgroundSchema.FieldresourcePath), typeof(string)); } }
	}
}
