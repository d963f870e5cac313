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

		public bool TryGetByKey(string key, out ItemTier row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as ItemTier;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, ItemTier> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (ItemTier)entry.Value);
		}
	}

	public class ItemTier : RowBase
	{
		private GameDB m_gameDB;

		public ItemTier(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		public string itemIdKeyVal { get { return (string)Convert.ChangeType(GetValue(ItemTierSchema.FielditemId), typeof(string)); } }
		public Item itemIdVal { get { return itemIdKeyVal != null ? m_gameDB.ItemTable.GetByKey(itemIdKeyVal) : null; } }
		public string tierIdKeyVal { get { return (string)Convert.ChangeType(GetValue(ItemTierSchema.FieldtierId), typeof(string)); } }
		public Tier tierIdVal { get { return tierIdKeyVal != null ? m_gameDB.TierTable.GetByKey(tierIdKeyVal) : null; } }
		public List<string> skinsKeyVal { get { return (GetValue(ItemTierSchema.Fieldskins) as List<object>).Select(objVal => (string)Convert.ChangeType(objVal, typeof(string))).ToList(); } }
		public List<ItemSkin> skinsVal { get { return skinsKeyVal.Select(key => key == null ? null : m_gameDB.ItemSkinTable.GetByKey(key)).ToList(); } }
	}
}
