/*
 * Keeps PlayerMetaMission rows made of a Player, a Mission and a MissionTier reference plus an int
 * tokenProgression, three bool flags and a string completedTimestamp. The schema names eight
 * fields, and the table registers all eight with their types and reference targets. The table
 * offers typed lookup by key or of all rows, and the row converts stored values back on each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class PlayerMetaMissionSchema
	{
		public static string TableName = "PlayerMetaMission";
		public static string FieldplayerId = "playerId";
		public static string FieldmissionId = "missionId";
		public static string FieldtierId = "tierId";
		public static string FieldtokenProgression = "tokenProgression";
		public static string FieldisCompleted = "isCompleted";
		public static string FieldisCollected = "isCollected";
		public static string FieldisNotified = "isNotified";
		public static string FieldcompletedTimestamp = "completedTimestamp";
	}

	public class PlayerMetaMissionTable : TableBase
	{
		/// <summary>
		/// KeyType.Internal with a null table name matches the other per-player tables, which store
		/// playerId as a field.
		/// </summary>
		public PlayerMetaMissionTable(Func<string, RowBase> rowFactory) : base(PlayerMetaMissionSchema.TableName, KeyType.Internal, null, rowFactory)
		{
			// tierId targets MissionTier, not the Tier table used by PlayerItem, so the two tier
			// references point at different tables.
			m_fields = new Dictionary<string, FieldBase>
			{
				{ PlayerMetaMissionSchema.FieldplayerId, new FieldBase(PlayerMetaMissionSchema.FieldplayerId, FieldType.Reference, false, "Player") },
				{ PlayerMetaMissionSchema.FieldmissionId, new FieldBase(PlayerMetaMissionSchema.FieldmissionId, FieldType.Reference, false, "Mission") },
				{ PlayerMetaMissionSchema.FieldtierId, new FieldBase(PlayerMetaMissionSchema.FieldtierId, FieldType.Reference, false, "MissionTier") },
				{ PlayerMetaMissionSchema.FieldtokenProgression, new FieldBase(PlayerMetaMissionSchema.FieldtokenProgression, FieldType.Int, false, null) },
				{ PlayerMetaMissionSchema.FieldisCompleted, new FieldBase(PlayerMetaMissionSchema.FieldisCompleted, FieldType.Bool, false, null) },
				{ PlayerMetaMissionSchema.FieldisCollected, new FieldBase(PlayerMetaMissionSchema.FieldisCollected, FieldType.Bool, false, null) },
				{ PlayerMetaMissionSchema.FieldisNotified, new FieldBase(PlayerMetaMissionSchema.FieldisNotified, FieldType.Bool, false, null) },
				{ PlayerMetaMissionSchema.FieldcompletedTimestamp, new FieldBase(PlayerMetaMissionSchema.FieldcompletedTimestamp, FieldType.String, false, null) },
			};
		}

		/// <summary>
		/// Returns false for an absent key or a row of another type, and true only when row ends up
		/// non-null.
		/// </summary>
		public bool TryGetByKey(string key, out PlayerMetaMission row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as PlayerMetaMission;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, PlayerMetaMission> GetRows()
		{
			// Copies every entry into a new dictionary; one row that is not a PlayerMetaMission
			// makes the cast throw.
			return m_data.ToDictionary(entry => entry.Key, entry => (PlayerMetaMission)entry.Value);
		}
	}

	public class PlayerMetaMission : RowBase
	{
		public PlayerMetaMission(string key, GameDB gameDB) : base(key)
		{
		}

		public string playerIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerMetaMissionSchema.FieldplayerId), typeof(string)); } }
		public string missionIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerMetaMissionSchema.FieldmissionId), typeof(string)); } }
		/// <summary>
		/// Gives the MissionTier key as a string.
		/// </summary>
		public string tierIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerMetaMissionSchema.FieldtierId), typeof(string)); } }
		/// <summary>
		/// tokenProgression reads as an int through Convert.ChangeType; for example, a stored 7L
		/// gives 7, and a null throws InvalidCastException.
		/// </summary>
		public int tokenProgressionVal { get { return (int)Convert.ChangeType(GetValue(PlayerMetaMissionSchema.FieldtokenProgression), typeof(int)); } }
		/// <summary>
		/// The bool flags accept a stored bool, a number (0 is false, any other number true) or the
		/// strings True and False.
		/// </summary>
		public bool isCollectedVal { get { return (bool)Convert.ChangeType(GetValue(PlayerMetaMissionSchema.FieldisCollected), typeof(bool)); } }
		public bool isNotifiedVal { get { return (bool)Convert.ChangeType(GetValue(PlayerMetaMissionSchema.FieldisNotified), typeof(bool)); } }
		/// <summary>
		/// The timestamp is returned as the stored string with no parsing, and a null stays null.
		/// </summary>
		public string completedTimestampVal { get { return (string)Convert.ChangeType(GetValue(PlayerMetaMissionSchema.FieldcompletedTimestamp), typeof(string)); } }
	}
}
