/*
 * Wraps the MissionBigChestReward table, whose keys are rows of MissionBigChest, so each reward
 * shares its chest's key. The constructor declares the single tier column, and the lookups cast
 * m_data rows to MissionBigChestReward.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
	public class MissionBigChestRewardTable : TableBase
	{
		/// <summary>
		/// KeyType.ROW with the name MissionBigChest ties this table's keys to that table's rows.
		/// </summary>
		public MissionBigChestRewardTable (Func<string, RowBase>rowFactory) :
			base (MissionBigChestRewardSchema.TableName, KeyType.ROW, "MissionBigChest", rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>()
					 {
						 {MissionBigChestRewardSchema.Fieldtier, new FieldBase(MissionBigChestRewardSchema.Fieldtier, FieldType.ROW, false, "Tier")},
					 };
		}

		public MissionBigChestReward GetByKey(string key)
		{
			// Indexes without a presence check; TryGetByKey reports missing keys instead.
			return m_data[key] as MissionBigChestReward;
		}

		public bool TryGetByKey(string key, out MissionBigChestReward row)
		{
			row = null;
			if(m_data.ContainsKey(key))
			{
				row = m_data[key] as MissionBigChestReward;
				return row != null;
			}
			return false;
		}


		public Dictionary<string, MissionBigChestReward> GetRows ()
		{
			// Returns a new dictionary each call. The cast throws if a row of another class is
			// stored.
			return m_data.ToDictionary (entry => entry.Key, entry => (MissionBigChestReward)entry.Value);
		}
	}
}
