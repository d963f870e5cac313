using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class PlayerItemSchema
	{
		public static string TableName = "PlayerItem";
		public static string FieldplayerId = "playerId";
		public static string FielditemId = "itemId";
		public static string FieldtierId = "tierId";
		public static string FieldskinId = "skinId";
		public static string Fieldstate = "state";
	}

	public class PlayerItemTable : TableBase
	{
		public PlayerItemTable(Func<string, RowBase> rowFactory) : base(PlayerItemSchema.TableName, KeyType.Internal, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ PlayerItemSchema.FieldplayerId, new FieldBase(PlayerItemSchema.FieldplayerId, FieldType.Reference, false, "Player") },
				{ PlayerItemSchema.FielditemId, new FieldBase(PlayerItemSchema.FielditemId, FieldType.Reference, false, "Item") },
				{ PlayerItemSchema.FieldtierId, new FieldBase(PlayerItemSchema.FieldtierId, FieldType.Reference, false, "Tier") },
				{ PlayerItemSchema.FieldskinId, new FieldBase(PlayerItemSchema.FieldskinId, FieldType.Reference, false, "ItemSkin") },
				{ PlayerItemSchema.Fieldstate, new FieldBase(PlayerItemSchema.Fieldstate, FieldType.Enum, false, typeof(Priravex.BSM.PlayerItemState)) },
			};
		}

		public PlayerItem GetByKey(string key)
		{
			return m_data[key] as PlayerItem;
		}

		public bool TryGetByKey(string key, out PlayerItem row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as PlayerItem;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, PlayerItem> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (PlayerItem)entry.Value);
		}
	}

	public class PlayerItem : RowBase
	{
		private GameDB m_gameDB;

		public PlayerItem(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		public string playerIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerItemSchema.FieldplayerId), typeof(string)); } }
		public Player playerIdVal { get { return playerIdKeyVal != null ? m_gameDB.PlayerTable.GetByKey(playerIdKeyVal) : null; } }
		public string itemIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerItemSchema.FielditemId), typeof(string)); } }
		public Item itemIdVal { get { return itemIdKeyVal != null ? m_gameDB.ItemTable.GetByKey(itemIdKeyVal) : null; } }
		public string tierIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerItemSchema.FieldtierId), typeof(string)); } }
		public Tier tierIdVal { get { return tierIdKeyVal != null ? m_gameDB.TierTable.GetByKey(tierIdKeyVal) : null; } }
		public string skinIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerItemSchema.FieldskinId), typeof(string)); } }
		public ItemSkin skinIdVal { get { return skinIdKeyVal != null ? m_gameDB.ItemSkinTable.GetByKey(skinIdKeyVal) : null; } }
		public Priravex.BSM.PlayerItemState stateVal { get { return (Priravex.BSM.PlayerItemState)GetValue(PlayerItemSchema.Fieldstate); } }
	}
}
