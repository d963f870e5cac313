/*
 * Declares the Store table's name and two field names. It also gives a table that registers both
 * fields as references (to LocalizationKey and Thumbnail) and looks rows up by key, and a row
 * class that exposes no field values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class StoreSchema
	{
		public static string TableName = "Store";
		public static string Fieldname = "name";
		public static string Fieldthumbnail = "thumbnail";
	}

	public class StoreTable : TableBase
	{
		public StoreTable(Func<string, RowBase> rowFactory) : base(StoreSchema.TableName, KeyType.None, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ StoreSchema.Fieldname, new FieldBase(StoreSchema.Fieldname, FieldType.Reference, false, "LocalizationKey") },
				{ StoreSchema.Fieldthumbnail, new FieldBase(StoreSchema.Fieldthumbnail, FieldType.Reference, false, "Thumbnail") },
			};
		}

		public Store GetByKey(string key)
		{
			// The as cast gives null when the row stored under the key is not a Store.
			return m_data[key] as Store;
		}
	}

	public class Store : RowBase
	{
		public Store(string key, GameDB gameDB) : base(key)
		{
		}
	}
}
