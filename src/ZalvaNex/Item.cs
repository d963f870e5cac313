/*
 * Describes the Item table, whose rows tie a localized name, a thumbnail and a place to a list of
 * tiers. ItemTable registers four reference columns, with tiers as a list into ItemTier, and
 * offers TryGetByKey as its only single-row lookup. Item keeps its GameDB only to resolve the
 * thumbnail. The name, place and tier references are handed out as raw keys for the caller to
 * resolve.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class ItemSchema
	{
		public static string TableName = "Item";
		public static string Fieldname = "name";
		public static string Fieldthumbnail = "thumbnail";
		public static string FieldplaceId = "placeId";
		public static string Fieldtiers = "tiers";
	}

	public class ItemTable : TableBase
	{
		public ItemTable(Func<string, RowBase> rowFactory) : base(ItemSchema.TableName, KeyType.None, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ ItemSchema.Fieldname, new FieldBase(ItemSchema.Fieldname, FieldType.Reference, false, "LocalizationKey") },
				{ ItemSchema.Fieldthumbnail, new FieldBase(ItemSchema.Fieldthumbnail, FieldType.Reference, false, "Thumbnail") },
				{ ItemSchema.FieldplaceId, new FieldBase(ItemSchema.FieldplaceId, FieldType.Reference, false, "Place") },
				{ ItemSchema.Fieldtiers, new FieldBase(ItemSchema.Fieldtiers, FieldType.Reference, true, "ItemTier") },
			};
		}

		public bool TryGetByKey(string key, out Item row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as Item;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, Item> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (Item)entry.Value);
		}
	}

	public class Item : RowBase
	{
		private GameDB m_gameDB;

		public Item(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		public string nameKeyVal { get { return (string)Convert.ChangeType(GetValue(ItemSchema.Fieldname), typeof(string)); } }
		public string thumbnailKeyVal { get { return (string)Convert.ChangeType(GetValue(ItemSchema.Fieldthumbnail), typeof(string)); } }
		/// <summary>
		/// Returns null when no thumbnail key is stored; otherwise the ThumbnailTable lookup runs
		/// on every access.
		/// </summary>
		public Thumbnail thumbnailVal { get { return thumbnailKeyVal != null ? m_gameDB.ThumbnailTable.GetByKey(thumbnailKeyVal) : null; } }
		public string placeIdKeyVal { get { return (string)Convert.ChangeType(GetValue(ItemSchema.FieldplaceId), typeof(string)); } }
		/// <summary>
		/// Builds a fresh list of ItemTier keys on each call, preserving stored order. A value that
		/// is not a List&lt;object&gt; makes Select throw ArgumentNullException.
		/// </summary>
		public List<string> tiersKeyVal { get { return (GetValue(ItemSchema.Fieldtiers) as List<object>).Select(objVal => (string)Convert.ChangeType(objVal, typeof(string))).ToList(); } }
	}
}
