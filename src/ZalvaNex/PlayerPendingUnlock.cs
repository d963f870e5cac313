/*
 * Keeps PlayerPendingUnlock rows made of a Player reference, a plain string unlockId, an int
 * timeToUnlock and a string timeStamp. The table registers these four fields under internal keys
 * and offers typed lookup of one row or of all rows, and the row converts each value back on read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class PlayerPendingUnlockSchema
	{
		public static string TableName = "PlayerPendingUnlock";
		public static string FieldplayerId = "playerId";
		public static string FieldunlockId = "unlockId";
		public static string FieldtimeToUnlock = "timeToUnlock";
		public static string FieldtimeStamp = "timeStamp";
	}

	public class PlayerPendingUnlockTable : TableBase
	{
		public PlayerPendingUnlockTable(Func<string, RowBase> rowFactory) : base(PlayerPendingUnlockSchema.TableName, KeyType.Internal, null, rowFactory)
		{
			// unlockId is a String field, not a Reference, so it names no target table and the
			// schema does not link its value to another table.
			m_fields = new Dictionary<string, FieldBase>
			{
				{ PlayerPendingUnlockSchema.FieldplayerId, new FieldBase(PlayerPendingUnlockSchema.FieldplayerId, FieldType.Reference, false, "Player") },
				{ PlayerPendingUnlockSchema.FieldunlockId, new FieldBase(PlayerPendingUnlockSchema.FieldunlockId, FieldType.String, false, null) },
				{ PlayerPendingUnlockSchema.FieldtimeToUnlock, new FieldBase(PlayerPendingUnlockSchema.FieldtimeToUnlock, FieldType.Int, false, null) },
				{ PlayerPendingUnlockSchema.FieldtimeStamp, new FieldBase(PlayerPendingUnlockSchema.FieldtimeStamp, FieldType.String, false, null) },
			};
		}

		/// <summary>
		/// Two checks run in order: the key must exist and the row must be a PlayerPendingUnlock;
		/// if either fails, the result is false with a null row.
		/// </summary>
		public bool TryGetByKey(string key, out PlayerPendingUnlock row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as PlayerPendingUnlock;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, PlayerPendingUnlock> GetRows()
		{
			// Each call returns a new dictionary holding the same row objects, so adding or
			// removing entries in it leaves the table unchanged.
			return m_data.ToDictionary(entry => entry.Key, entry => (PlayerPendingUnlock)entry.Value);
		}
	}

	public class PlayerPendingUnlock : RowBase
	{
		public PlayerPendingUnlock(string key, GameDB gameDB) : base(key)
		{
		}

		public string playerIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerPendingUnlockSchema.FieldplayerId), typeof(string)); } }
		/// <summary>
		/// Returns unlockId as its raw string.
		/// </summary>
		public string unlockIdVal { get { return (string)Convert.ChangeType(GetValue(PlayerPendingUnlockSchema.FieldunlockId), typeof(string)); } }
		/// <summary>
		/// Converted with Convert.ChangeType, so a stored 60L reads as 60 and an out-of-range value
		/// throws OverflowException.
		/// </summary>
		public int timeToUnlockVal { get { return (int)Convert.ChangeType(GetValue(PlayerPendingUnlockSchema.FieldtimeToUnlock), typeof(int)); } }
		/// <summary>
		/// Kept as text; no time parsing happens here.
		/// </summary>
		public string timeStampVal { get { return (string)Convert.ChangeType(GetValue(PlayerPendingUnlockSchema.FieldtimeStamp), typeof(string)); } }
	}
}
