using GameDBLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalvaNex
{
	public class PlayerDailyRewardTable : TableBase
	{
		/// <summary>
		/// Internal keys: rows are addressed by the dailyReward_NN names, not by player.
		/// </summary>
		public PlayerDailyRewardTable (Func<string, RowBase> rowFactory) : base (PlayerDailyRewardSchema.TableName, KeyType.Internal, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase> () {
				{ PlayerDailyRewardSchema.FieldactiveTime, new FieldBase (PlayerDailyRewardSchema.FieldactiveTime, FieldType.FloatNumber, false, null) },
				{ PlayerDailyRewardSchema.Fieldindex, new FieldBase (PlayerDailyRewardSchema.Fieldindex, FieldType.Integer, false, null) },
				{ PlayerDailyRewardSchema.FieldisCompleted, new FieldBase (PlayerDailyRewardSchema.FieldisCompleted, FieldType.Bool, false, null) },
				{ PlayerDailyRewardSchema.FieldmissionPointAmount, new FieldBase (PlayerDailyRewardSchema.FieldmissionPointAmount, FieldType.Integer, false, null) },
			};
		}

		/// Get a PlayerDailyReward from the table by its key
		public PlayerDailyReward GetByKey (string key)
		{	
			// Throws if the key is absent.
			return m_data [key] as PlayerDailyReward;
		}

		/// Try getting a PlayerDailyReward from the table by its key. Returns false if there is no row with the given key
		public bool TryGetByKey (string key, out PlayerDailyReward row)
		{
			row = null;
			if (m_data.ContainsKey (key)) {
				row = m_data [key] as PlayerDailyReward;
				// False for both a missing key and a row of another type.
				return row != null;
			}
			return false;
		}

		/// Get all the PlayerDailyReward rows in this table
		public Dictionary<string, PlayerDailyReward> GetRows ()
		{	
			// A new dictionary per call; entries of the wrong type map to null.
			return m_data.ToDictionary (entry => entry.Key, entry => entry.Value as PlayerDailyReward);
		}
	}
}
