/*
 * Declares the PlayerSpecialOffer table and typed reads of its rows. Each row ties a player to a
 * SpecialOffer row by reference. It also carries two timestamps declared as FieldType.String and
 * three int counters: levelLoseCycle, levelsWin and levelsLose. The table uses KeyType.Internal
 * and, beyond what TableBase provides, adds only GetRows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class PlayerSpecialOfferSchema
	{
		public static string TableName = "PlayerSpecialOffer";
		public static string FieldplayerId = "playerId";
		public static string FieldspecialOfferId = "specialOfferId";
		public static string FieldshownTimestamp = "shownTimestamp";
		public static string FieldboughtTimestamp = "boughtTimestamp";
		public static string FieldlevelLoseCycle = "levelLoseCycle";
		public static string FieldlevelsWin = "levelsWin";
		public static string FieldlevelsLose = "levelsLose";
	}

	public class PlayerSpecialOfferTable : TableBase
	{
		public PlayerSpecialOfferTable(Func<string, RowBase> rowFactory) : base(PlayerSpecialOfferSchema.TableName, KeyType.Internal, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ PlayerSpecialOfferSchema.FieldplayerId, new FieldBase(PlayerSpecialOfferSchema.FieldplayerId, FieldType.Reference, false, "Player") },
				{ PlayerSpecialOfferSchema.FieldspecialOfferId, new FieldBase(PlayerSpecialOfferSchema.FieldspecialOfferId, FieldType.Reference, false, "SpecialOffer") },
				{ PlayerSpecialOfferSchema.FieldshownTimestamp, new FieldBase(PlayerSpecialOfferSchema.FieldshownTimestamp, FieldType.String, false, null) },
				{ PlayerSpecialOfferSchema.FieldboughtTimestamp, new FieldBase(PlayerSpecialOfferSchema.FieldboughtTimestamp, FieldType.String, false, null) },
				{ PlayerSpecialOfferSchema.FieldlevelLoseCycle, new FieldBase(PlayerSpecialOfferSchema.FieldlevelLoseCycle, FieldType.Int, false, null) },
				{ PlayerSpecialOfferSchema.FieldlevelsWin, new FieldBase(PlayerSpecialOfferSchema.FieldlevelsWin, FieldType.Int, false, null) },
				{ PlayerSpecialOfferSchema.FieldlevelsLose, new FieldBase(PlayerSpecialOfferSchema.FieldlevelsLose, FieldType.Int, false, null) },
			};
		}

		/// <summary>
		/// Copies m_data into a new dictionary on each call; the hard cast throws
		/// InvalidCastException if a stored row is of another type.
		/// </summary>
		public Dictionary<string, PlayerSpecialOffer> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (PlayerSpecialOffer)entry.Value);
		}
	}

	public class PlayerSpecialOffer : RowBase
	{
		public PlayerSpecialOffer(string key, GameDB gameDB) : base(key)
		{
		}

		public string playerIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerSpecialOfferSchema.FieldplayerId), typeof(string)); } }
		public string specialOfferIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerSpecialOfferSchema.FieldspecialOfferId), typeof(string)); } }
		/// <summary>
		/// The timestamps stay strings, because the accessor only passes the stored value through
		/// Convert.ChangeType to string and does no date parsing; a null stored value reads as
		/// null.
		/// </summary>
		public string shownTimestampVal { get { return (string)Convert.ChangeType(GetValue(PlayerSpecialOfferSchema.FieldshownTimestamp), typeof(string)); } }
		public string boughtTimestampVal { get { return (string)Convert.ChangeType(GetValue(PlayerSpecialOfferSchema.FieldboughtTimestamp), typeof(string)); } }
		/// <summary>
		/// Each counter goes through Convert.ChangeType to int, so a stored double 2.5 rounds to
		/// even and reads as 2; a null stored value throws InvalidCastException.
		/// </summary>
		public int levelLoseCycleVal { get { return (int)Convert.ChangeType(GetValue(PlayerSpecialOfferSchema.FieldlevelLoseCycle), typeof(int)); } }
		public int levelsWinVal { get { return (int)Convert.ChangeType(GetValue(PlayerSpecialOfferSchema.FieldlevelsWin), typeof(int)); } }
		public int levelsLoseVal { get { return (int)Convert.ChangeType(GetValue(PlayerSpecialOfferSchema.FieldlevelsLose), typeof(int)); } }
	}
}
