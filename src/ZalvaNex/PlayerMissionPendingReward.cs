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
		public PlayerMissionPendingRewardTable(Func<string, RowBase> rowFactory) : base(PlayerMissionPendingRewardSchema.TableName, KeyType.Internal, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ PlayerMissionPendingRewardSchema.FieldplayerId, new FieldBase(PlayerMissionPendingRewardSchema.FieldplayerId, FieldType.Reference, false, "Player") },
				{ PlayerMissionPendingRewardSchema.FieldmissionId, new FieldBase(PlayerMissionPendingRewardSchema.FieldmissionId, FieldType.Reference, false, "Mission") },
				{ PlayerMissionPendingRewardSchema.FieldrewardId, new FieldBase(PlayerMissionPendingRewardSchema.FieldrewardId, FieldType.Reference, false, "MissionReward") },
			};
		}

		public PlayerMissionPendingReward GetByKey(string key)
		{
			return m_data[key] as PlayerMissionPendingReward;
		}

		public bool TryGetByKey(string key, out PlayerMissionPendingReward row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as PlayerMissionPendingReward;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, PlayerMissionPendingReward> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (PlayerMissionPendingReward)entry.Value);
		}
	}

	public class PlayerMissionPendingReward : RowBase
	{
		private GameDB m_gameDB;

		public PlayerMissionPendingReward(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		public string playerIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerMissionPendingRewardSchema.FieldplayerId), typeof(string)); } }
		public Player playerIdVal { get { return playerIdKeyVal != null ? m_gameDB.PlayerTable.GetByKey(playerIdKeyVal) : null; } }
		public string missionIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerMissionPendingRewardSchema.FieldmissionId), typeof(string)); } }
		public Mission missionIdVal { get { return missionIdKeyVal != null ? m_gameDB.MissionTable.GetByKey(missionIdKeyVal) : null; } }
		public string rewardIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerMissionPendingRewardSchema.FieldrewardId), typeof(string)); } }
		public MissionReward rewardIdVal { get { return rewardIdKeyVal != null ? m_gameDB.MissionRewardTable.GetByKey(rewardIdKeyVal) : null; } }
	}
}
