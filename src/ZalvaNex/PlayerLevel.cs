/*
 * Keeps PlayerLevel rows that pair a Player reference with a Level reference and hold int score,
 * stars and timesPlayed plus a bool isCompleted. The schema gives the six names, and the table
 * registers their types and gives typed access by key or in bulk. The row turns each stored value
 * back into string, int or bool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class PlayerLevelSchema
	{
		public static string TableName = "PlayerLevel";
		public static string FieldplayerId = "playerId";
		public static string FieldlevelId = "levelId";
		public static string Fieldscore = "score";
		public static string Fieldstars = "stars";
		public static string FieldisCompleted = "isCompleted";
		public static string FieldtimesPlayed = "timesPlayed";
	}

	public class PlayerLevelTable : TableBase
	{
		public PlayerLevelTable(Func<string, RowBase> rowFactory) : base(PlayerLevelSchema.TableName, KeyType.Internal, null, rowFactory)
		{
			// Only playerId and levelId carry a target table; the int and bool fields pass null as
			// the fourth argument.
			m_fields = new Dictionary<string, FieldBase>
			{
				{ PlayerLevelSchema.FieldplayerId, new FieldBase(PlayerLevelSchema.FieldplayerId, FieldType.Reference, false, "Player") },
				{ PlayerLevelSchema.FieldlevelId, new FieldBase(PlayerLevelSchema.FieldlevelId, FieldType.Reference, false, "Level") },
				{ PlayerLevelSchema.Fieldscore, new FieldBase(PlayerLevelSchema.Fieldscore, FieldType.Int, false, null) },
				{ PlayerLevelSchema.Fieldstars, new FieldBase(PlayerLevelSchema.Fieldstars, FieldType.Int, false, null) },
				{ PlayerLevelSchema.FieldisCompleted, new FieldBase(PlayerLevelSchema.FieldisCompleted, FieldType.Bool, false, null) },
				{ PlayerLevelSchema.FieldtimesPlayed, new FieldBase(PlayerLevelSchema.FieldtimesPlayed, FieldType.Int, false, null) },
			};
		}

		/// <summary>
		/// row starts as null because an out parameter must be assigned, so a false result never
		/// returns a row.
		/// </summary>
		public bool TryGetByKey(string key, out PlayerLevel row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as PlayerLevel;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, PlayerLevel> GetRows()
		{
			// The direct cast makes the whole copy fail with InvalidCastException if any stored
			// row is not a PlayerLevel.
			return m_data.ToDictionary(entry => entry.Key, entry => (PlayerLevel)entry.Value);
		}
	}

	public class PlayerLevel : RowBase
	{
		public PlayerLevel(string key, GameDB gameDB) : base(key)
		{
		}

		public string playerIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerLevelSchema.FieldplayerId), typeof(string)); } }
		/// <summary>
		/// Yields the Level key string; matching it against Level rows is left to the caller.
		/// </summary>
		public string levelIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerLevelSchema.FieldlevelId), typeof(string)); } }
		public int scoreVal { get { return (int)Convert.ChangeType(GetValue(PlayerLevelSchema.Fieldscore), typeof(int)); } }
		/// <summary>
		/// stars is read as a plain int with no range check here, so whatever count is stored is
		/// returned as is.
		/// </summary>
		public int starsVal { get { return (int)Convert.ChangeType(GetValue(PlayerLevelSchema.Fieldstars), typeof(int)); } }
		/// <summary>
		/// A stored bool returns as is, a number maps 0 to false and anything else to true, and a
		/// null throws InvalidCastException.
		/// </summary>
		public bool isCompletedVal { get { return (bool)Convert.ChangeType(GetValue(PlayerLevelSchema.FieldisCompleted), typeof(bool)); } }
		/// <summary>
		/// timesPlayed goes through the same int conversion as score, so a stored 5L reads as 5.
		/// </summary>
		public int timesPlayedVal { get { return (int)Convert.ChangeType(GetValue(PlayerLevelSchema.FieldtimesPlayed), typeof(int)); } }
	}
}
