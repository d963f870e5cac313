/*
 * Describes ItemTier rows, each joining an Item and a Tier and listing the ItemSkin keys for that
 * pairing. ItemTierTable registers itemId, tierId and the skins list, and offers only GetByKey.
 * ItemTier returns every reference as a raw key, so it does not keep the GameDB.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class ItemTierSchema
	{
		public static string TableName = "ItemTier";
		public static string FielditemId = "itemId";
		public static string FieldtierId = "tierId";
		public static string Fieldskins = "skins";
	}

	public class ItemTierTable : TableBase
	{
		public ItemTierTable(Func<string, RowBase> rowFactory) : base(ItemTierSchema.TableName, KeyType.None, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ ItemTierSchema.FielditemId, new FieldBase(ItemTierSchema.FielditemId, FieldType.Reference, false, "Item") },
				{ ItemTierSchema.FieldtierId, new FieldBase(ItemTierSchema.FieldtierId, FieldType.Reference, false, "Tier") },
				{ ItemTierSchema.Fieldskins, new FieldBase(ItemTierSchema.Fieldskins, FieldType.Reference, true, "ItemSkin") },
			};
		}

		public ItemTier GetByKey(string key)
		{
			return m_data[key] as ItemTier;
		}
	}

	public class ItemTier : RowBase
	{
		public ItemTier(string key, GameDB gameDB) : base(key)
		{
		}

		public string itemIdKeyVal { get { return (string)Convert.ChangeType(GetValue(ItemTierSchema.FielditemId), typeof(string)); } }
		public string tierIdKeyVal { get { return (string)Convert.ChangeType(GetValue(ItemTierSchema.FieldtierId), typeof(string)); } }
		/// <summary>
		/// Converts each stored element to string into a new list on each call. A value that is not
		/// a list makes Select throw ArgumentNullException.
		/// </summary>
		public List<string> skinsKeyVal { get { return (GetValue(ItemTierSchema.Fieldskins) as List<object>).Select(objVal => (string)Convert.ChangeType(objVal, typeof(string))).ToList(); } }
	}
}
