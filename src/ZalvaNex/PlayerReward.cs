/*
 * Declares the PlayerReward table and typed reads of its rows: a reference to the player, a
 * reference to a MetaReward row, and an isCollected flag. Rows hold only keys for the references,
 * and the accessors return those keys as strings without resolving the referenced rows.
 */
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

		public Dictionary<string, PlayerReward> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (PlayerReward)entry.Value);
		}
	}

	public class PlayerReward : RowBase
	{
		public PlayerReward(string key, GameDB gameDB) : base(key)
		{
		}

		public string playerIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerRewardSchema.FieldplayerId), typeof(string)); } }
		public string rewardIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerRewardSchema.FieldrewardId), typeof(string)); } }
		/// <summary>
		/// Convert.ChangeType accepts a stored bool or a convertible value, so a stored string
		/// "true" reads as true and a stored 0 reads as false; null throws InvalidCastException.
		/// </summary>
		public bool isCollectedVal { get { return (bool)Convert.ChangeType(GetValue(PlayerRewardSchema.FieldisCollected), typeof(bool)); } }
	}
}
