/*
 * Keeps PlayerMissionPendingReward rows that tie a Player, a Mission and a MissionReward together
 * by reference. The table registers the three reference fields and returns every row as a typed
 * dictionary, and the row exposes the mission and reward keys as strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class PlayerMissionPendingRewardSchema
	{
		public static string TableName = "PlayerMissionPendingReward";
		public static string FieldplayerId = "playerId";
		public static string FieldmissionId = "missionId";
		public static string FieldrewardId = "rewardId";
	}

	public class PlayerMissionPendingRewardTable : TableBase
	{
		/// <summary>
		/// Internal keys mean no key table name is passed; the player link is the playerId field.
		/// </summary>
		public PlayerMissionPendingRewardTable(Func<string, RowBase> rowFactory) : base(PlayerMissionPendingRewardSchema.TableName, KeyType.Internal, null, rowFactory)
		{
			// rewardId targets MissionReward, while the experience table's rewardId targets
			// ProductReward, so fields with the same name point at different tables.
			m_fields = new Dictionary<string, FieldBase>
			{
				{ PlayerMissionPendingRewardSchema.FieldplayerId, new FieldBase(PlayerMissionPendingRewardSchema.FieldplayerId, FieldType.Reference, false, "Player") },
				{ PlayerMissionPendingRewardSchema.FieldmissionId, new FieldBase(PlayerMissionPendingRewardSchema.FieldmissionId, FieldType.Reference, false, "Mission") },
				{ PlayerMissionPendingRewardSchema.FieldrewardId, new FieldBase(PlayerMissionPendingRewardSchema.FieldrewardId, FieldType.Reference, false, "MissionReward") },
			};
		}

		/// <summary>
		/// Returns a new key-to-row dictionary on each call; any stored row that is not a
		/// PlayerMissionPendingReward makes the cast throw.
		/// </summary>
		public Dictionary<string, PlayerMissionPendingReward> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (PlayerMissionPendingReward)entry.Value);
		}
	}

	public class PlayerMissionPendingReward : RowBase
	{
		public PlayerMissionPendingReward(string key, GameDB gameDB) : base(key)
		{
		}

		/// <summary>
		/// Both accessors return referenced keys as strings, and a null stored reference comes back
		/// as null.
		/// </summary>
		public string missionIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerMissionPendingRewardSchema.FieldmissionId), typeof(string)); } }
		public string rewardIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerMissionPendingRewardSchema.FieldrewardId), typeof(string)); } }
	}
}
