/*
 * Describes ItemSkin rows: a localized name key, a thumbnail and a resource path. ItemSkinTable
 * registers the columns and offers GetByKey, TryGetByKey and GetRows. ItemTier's skins column
 * lists keys of this table. ItemSkin resolves its thumbnail key through the GameDB given at
 * construction, so ThumbnailTable must be available there before thumbnailVal is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class ItemSkinSchema
	{
		public static string TableName = "ItemSkin";
		public static string Fieldname = "name";
		public static string Fieldthumbnail = "thumbnail";
		public static string FieldresourcePath = "resourcePath";
	}

	public class ItemSkinTable : TableBase
	{
		public ItemSkinTable(Func<string, RowBase> rowFactory) : base(ItemSkinSchema.TableName, KeyType.None, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ ItemSkinSchema.Fieldname, new FieldBase(ItemSkinSchema.Fieldname, FieldType.Reference, false, "LocalizationKey") },
				{ ItemSkinSchema.Fieldthumbnail, new FieldBase(ItemSkinSchema.Fieldthumbnail, FieldType.Reference, false, "Thumbnail") },
				{ ItemSkinSchema.FieldresourcePath, new FieldBase(ItemSkinSchema.FieldresourcePath, FieldType.String, false, null) },
			};
		}

		public ItemSkin GetByKey(string key)
		{
			return m_data[key] as ItemSkin;
		}

		/// <summary>
		/// Returns false, with row left null, when the key is absent or its row is not an ItemSkin.
		/// </summary>
		public bool TryGetByKey(string key, out ItemSkin row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as ItemSkin;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, ItemSkin> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (ItemSkin)entry.Value);
		}
	}

	public class ItemSkin : RowBase
	{
		private GameDB m_gameDB;

		public ItemSkin(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		/// <summary>
		/// Only the LocalizationKey key is returned; turning it into text is left to the caller.
		/// </summary>
		public string nameKeyVal { get { return (string)Convert.ChangeType(GetValue(ItemSkinSchema.Fieldname), typeof(string)); } }
		public string thumbnailKeyVal { get { return (string)Convert.ChangeType(GetValue(ItemSkinSchema.Fieldthumbnail), typeof(string)); } }
		public Thumbnail thumbnailVal { get { return thumbnailKeyVal != null ? m_gameDB.ThumbnailTable.GetByKey(thumbnailKeyVal) : null; } }
		public string resourcePathVal { get { return (string)Convert.ChangeType(GetValue(ItemSkinSchema.FieldresourcePath), typeof(string)); } }
	}
}
