/*
 * Keeps PlayerFtue rows that tie a Player reference to an ftueId string and an isCompleted flag.
 * The schema supplies the three names, the table registers their types and serves typed lookups,
 * and the row converts each stored value to its C# type on every read. Keys use KeyType.Internal,
 * so no key table name is passed, unlike the Player-keyed tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class PlayerFtueSchema
	{
		public static string TableName = "PlayerFtue";
		public static string FieldplayerId = "playerId";
		public static string FieldftueId = "ftueId";
		public static string FieldisCompleted = "isCompleted";
	}

	public class PlayerFtueTable : TableBase
	{
		public PlayerFtueTable(Func<string, RowBase> rowFactory) : base(PlayerFtueSchema.TableName, KeyType.Internal, null, rowFactory)
		{
			// playerId is a Player reference while ftueId is a plain string, so only playerId
			// names a target table.
			m_fields = new Dictionary<string, FieldBase>
			{
				{ PlayerFtueSchema.FieldplayerId, new FieldBase(PlayerFtueSchema.FieldplayerId, FieldType.Reference, false, "Player") },
				{ PlayerFtueSchema.FieldftueId, new FieldBase(PlayerFtueSchema.FieldftueId, FieldType.String, false, null) },
				{ PlayerFtueSchema.FieldisCompleted, new FieldBase(PlayerFtueSchema.FieldisCompleted, FieldType.Bool, false, null) },
			};
		}

		/// <summary>
		/// Lookup succeeds only when the key exists and its row is a PlayerFtue; for example, a key
		/// holding another RowBase type yields false with row left null.
		/// </summary>
		public bool TryGetByKey(string key, out PlayerFtue row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as PlayerFtue;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, PlayerFtue> GetRows()
		{
			// Returns a new dictionary each time; the cast is direct, so one row of the wrong type
			// makes the whole call throw.
			return m_data.ToDictionary(entry => entry.Key, entry => (PlayerFtue)entry.Value);
		}
	}

	public class PlayerFtue : RowBase
	{
		public PlayerFtue(string key, GameDB gameDB) : base(key)
		{
		}

		/// <summary>
		/// Reference fields are read back as their key string, which the KeyVal suffix marks.
		/// </summary>
		public string playerIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerFtueSchema.FieldplayerId), typeof(string)); } }
		public string ftueIdVal { get { return (string)Convert.ChangeType(GetValue(PlayerFtueSchema.FieldftueId), typeof(string)); } }
		/// <summary>
		/// Convert.ChangeType also accepts a stored number, where 0 becomes false and any other
		/// number true, or the strings True and False; a null value throws InvalidCastException.
		/// </summary>
		public bool isCompletedVal { get { return (bool)Convert.ChangeType(GetValue(PlayerFtueSchema.FieldisCompleted), typeof(bool)); } }
	}
}
