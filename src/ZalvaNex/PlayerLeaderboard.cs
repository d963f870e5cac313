/*
 * Keeps an int points value per Player, with the table keyed as Foreign against Player and no
 * playerId field registered. The table serves typed lookups, and the row converts points to int on
 * each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class PlayerLeaderboardSchema
	{
		public static string TableName = "PlayerLeaderboard";
		public static string Fieldpoints = "points";
	}

	public class PlayerLeaderboardTable : TableBase
	{
		public PlayerLeaderboardTable(Func<string, RowBase> rowFactory) : base(PlayerLeaderboardSchema.TableName, KeyType.Foreign, "Player", rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ PlayerLeaderboardSchema.Fieldpoints, new FieldBase(PlayerLeaderboardSchema.Fieldpoints, FieldType.Int, false, null) },
			};
		}

		/// <summary>
		/// Absent keys and rows of another type both give false with a null row.
		/// </summary>
		public bool TryGetByKey(string key, out PlayerLeaderboard row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as PlayerLeaderboard;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, PlayerLeaderboard> GetRows()
		{
			// Each call returns a fresh copy; for example, a table with 3 rows gives a new 3-entry
			// dictionary holding the same row objects.
			return m_data.ToDictionary(entry => entry.Key, entry => (PlayerLeaderboard)entry.Value);
		}
	}

	public class PlayerLeaderboard : RowBase
	{
		public PlayerLeaderboard(string key, GameDB gameDB) : base(key)
		{
		}

		/// <summary>
		/// A stored 42L or the string 42 both read as 42; a value outside the int range throws
		/// OverflowException.
		/// </summary>
		public int pointsVal { get { return (int)Convert.ChangeType(GetValue(PlayerLeaderboardSchema.Fieldpoints), typeof(int)); } }
	}
}
