/*
 * Models a PlayerItem row that ties Player, Item, Tier and ItemSkin references to a
 * PlayerItemState enum value. The schema supplies the field names, and the table registers each
 * field's type and target and gives typed lookups. The row turns stored values back into key
 * strings or the enum.
 */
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
			// For the Enum field, the fourth FieldBase argument is the enum Type in place of a
			// table name, which ties state to PlayerItemState.
			m_fields = new Dictionary<string, FieldBase>
			{
				{ PlayerItemSchema.FieldplayerId, new FieldBase(PlayerItemSchema.FieldplayerId, FieldType.Reference, false, "Player") },
				{ PlayerItemSchema.FielditemId, new FieldBase(PlayerItemSchema.FielditemId, FieldType.Reference, false, "Item") },
				{ PlayerItemSchema.FieldtierId, new FieldBase(PlayerItemSchema.FieldtierId, FieldType.Reference, false, "Tier") },
				{ PlayerItemSchema.FieldskinId, new FieldBase(PlayerItemSchema.FieldskinId, FieldType.Reference, false, "ItemSkin") },
				{ PlayerItemSchema.Fieldstate, new FieldBase(PlayerItemSchema.Fieldstate, FieldType.Enum, false, typeof(Priravex.BSM.PlayerItemState)) },
			};
		}

		/// <summary>
		/// True needs both a present key and a row of the matching type; either failing leaves row
		/// null.
		/// </summary>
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
			// Builds a new dictionary from m_data with a direct cast, so a foreign row type throws
			// InvalidCastException.
			return m_data.ToDictionary(entry => entry.Key, entry => (PlayerItem)entry.Value);
		}
	}

	public class PlayerItem : RowBase
	{
		public PlayerItem(string key, GameDB gameDB) : base(key)
		{
		}

		/// <summary>
		/// Each KeyVal property returns the referenced row's key as a string, not the row itself,
		/// so resolving it to an Item, Tier or ItemSkin row is up to the caller.
		/// </summary>
		public string playerIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerItemSchema.FieldplayerId), typeof(string)); } }
		public string itemIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerItemSchema.FielditemId), typeof(string)); } }
		public string tierIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerItemSchema.FieldtierId), typeof(string)); } }
		public string skinIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerItemSchema.FieldskinId), typeof(string)); } }
		/// <summary>
		/// Unboxes directly without Convert.ChangeType, so the stored object must already be a
		/// boxed PlayerItemState; a string or null here throws.
		/// </summary>
		public Priravex.BSM.PlayerItemState stateVal { get { return (Priravex.BSM.PlayerItemState)GetValue(PlayerItemSchema.Fieldstate); } }
	}
}
