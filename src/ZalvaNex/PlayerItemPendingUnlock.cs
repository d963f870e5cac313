/*
 * Keeps PlayerItemPendingUnlock rows. Each row names a Player, an Item, a Tier and an ItemSkin by
 * reference and carries an int timeToUnlock and a string timeStamp. The table registers the six
 * fields and returns all rows as a typed dictionary, and the row converts each stored value back
 * on read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class PlayerItemPendingUnlockSchema
	{
		public static string TableName = "PlayerItemPendingUnlock";
		public static string FieldplayerId = "playerId";
		public static string FielditemId = "itemId";
		public static string FieldtierId = "tierId";
		public static string FieldskinId = "skinId";
		public static string FieldtimeToUnlock = "timeToUnlock";
		public static string FieldtimeStamp = "timeStamp";
	}

	public class PlayerItemPendingUnlockTable : TableBase
	{
		public PlayerItemPendingUnlockTable(Func<string, RowBase> rowFactory) : base(PlayerItemPendingUnlockSchema.TableName, KeyType.Internal, null, rowFactory)
		{
			// timeStamp is registered as a String field, not a numeric one, so any parsing into a
			// time happens outside these classes.
			m_fields = new Dictionary<string, FieldBase>
			{
				{ PlayerItemPendingUnlockSchema.FieldplayerId, new FieldBase(PlayerItemPendingUnlockSchema.FieldplayerId, FieldType.Reference, false, "Player") },
				{ PlayerItemPendingUnlockSchema.FielditemId, new FieldBase(PlayerItemPendingUnlockSchema.FielditemId, FieldType.Reference, false, "Item") },
				{ PlayerItemPendingUnlockSchema.FieldtierId, new FieldBase(PlayerItemPendingUnlockSchema.FieldtierId, FieldType.Reference, false, "Tier") },
				{ PlayerItemPendingUnlockSchema.FieldskinId, new FieldBase(PlayerItemPendingUnlockSchema.FieldskinId, FieldType.Reference, false, "ItemSkin") },
				{ PlayerItemPendingUnlockSchema.FieldtimeToUnlock, new FieldBase(PlayerItemPendingUnlockSchema.FieldtimeToUnlock, FieldType.Int, false, null) },
				{ PlayerItemPendingUnlockSchema.FieldtimeStamp, new FieldBase(PlayerItemPendingUnlockSchema.FieldtimeStamp, FieldType.String, false, null) },
			};
		}

		/// <summary>
		/// To fetch one row, look its key up in the dictionary this returns. The copy is rebuilt on
		/// each call, so keep the result when reading many keys.
		/// </summary>
		public Dictionary<string, PlayerItemPendingUnlock> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (PlayerItemPendingUnlock)entry.Value);
		}
	}

	public class PlayerItemPendingUnlock : RowBase
	{
		public PlayerItemPendingUnlock(string key, GameDB gameDB) : base(key)
		{
		}

		public string playerIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerItemPendingUnlockSchema.FieldplayerId), typeof(string)); } }
		public string itemIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerItemPendingUnlockSchema.FielditemId), typeof(string)); } }
		/// <summary>
		/// Returns the Tier key as a string; a null stored reference comes back as null.
		/// </summary>
		public string tierIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerItemPendingUnlockSchema.FieldtierId), typeof(string)); } }
		public string skinIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerItemPendingUnlockSchema.FieldskinId), typeof(string)); } }
		/// <summary>
		/// timeToUnlock is converted with Convert.ChangeType, so a stored 300L reads as 300, while
		/// a null throws InvalidCastException.
		/// </summary>
		public int timeToUnlockVal { get { return (int)Convert.ChangeType(GetValue(PlayerItemPendingUnlockSchema.FieldtimeToUnlock), typeof(int)); } }
		/// <summary>
		/// Converting a string to string returns it unchanged, and a null stays null.
		/// </summary>
		public string timeStampVal { get { return (string)Convert.ChangeType(GetValue(PlayerItemPendingUnlockSchema.FieldtimeStamp), typeof(string)); } }
	}
}
