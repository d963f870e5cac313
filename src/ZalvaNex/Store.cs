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
			return m_data[key] as Store;
		}

		public bool TryGetByKey(string key, out Store row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as Store;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, Store> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (Store)entry.Value);
		}
	}

	public class Store : RowBase
	{
		private GameDB m_gameDB;

		public Store(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		public string nameKeyVal { get { return (string)Convert.ChangeType(GetValue(StoreSchema.Fieldname), typeof(string)); } }
		public LocalizationKey nameVal { get { return nameKeyVal != null ? m_gameDB.LocalizationKeyTable.GetByKey(nameKeyVal) : null; } }
		public string thumbnailKeyVal { get { return (string)Convert.ChangeType(GetValue(StoreSchema.Fieldthumbnail), typeof(string)); } }
		public Thumbnail thumbnailVal { get { return thumbnailKeyVal != null ? m_gameDB.ThumbnailTable.GetByKey(thumbnailKeyVal) : null; } }
	}
}
