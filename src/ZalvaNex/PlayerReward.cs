using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class PlayerRewardSchema
	{
		public static string TableName = "PlayerReward";
		public static string FieldplayerId = "playerId";
		public static string FieldrewardId = "rewardId";
		public static string FieldisCollected = "isCollected";
	}

	public class PlayerRewardTable : TableBase
	{
		public PlayerRewardTable(Func<string, RowBase> rowFactory) : base(PlayerRewardSchema.TableName, KeyType.Internal, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ PlayerRewardSchema.FieldplayerId, new FieldBase(PlayerRewardSchema.FieldplayerId, FieldType.Reference, false, "Player") },
				{ PlayerRewardSchema.FieldrewardId, new FieldBase(PlayerRewardSchema.FieldrewardId, FieldType.Reference, false, "MetaReward") },
				{ PlayerRewardSchema.FieldisCollected, new FieldBase(PlayerRewardSchema.FieldisCollected, FieldType.Bool, false, null) },
			};
		}

		public PlayerReward GetByKey(string key)
		{
			return m_data[key] as PlayerReward;
		}

		public bool TryGetByKey(string key, out PlayerReward row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as PlayerReward;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, PlayerReward> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (PlayerReward)entry.Value);
		}
	}

	public class PlayerReward : RowBase
	{
		private GameDB m_gameDB;

		public PlayerReward(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		public string playerIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerRewardSchema.FieldplayerId), typeof(string)); } }
		public Player playerIdVal { get { return playerIdKeyVal != null ? m_gameDB.PlayerTable.GetByKey(playerIdKeyVal) : null; } }
		public string rewardIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerRewardSchema.FieldrewardId), typeof(string)); } }
		public MetaReward rewardIdVal { get { return rewardIdKeyVal != null ? m_gameDB.MetaRewardTable.GetByKey(rewardIdKeyVal) : null; } }
		public bool isCollectedVal { get { return (bool)Convert.ChangeType(GetValue(PlayerRewardSchema.FieldisCollected), typeof(bool)); } }
	}
}
