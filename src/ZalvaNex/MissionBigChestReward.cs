/*
 * Reads one MissionBigChestReward row's tier key and resolves it to a Tier row through the GameDB
 * passed in at construction.
 */
using System;
using GameDBLibrary;

namespace ZalvaNex
{
	public class MissionBigChestReward : RowBase
	{
		private GameDB m_gameDB;
		public MissionBigChestReward(string key, GameDB gameDB) :
			base(key)
		{
			m_gameDB = gameDB;
		}

		public String tierKeyVal {
			get {
				return (String)Convert.ChangeType(GetValue(MissionBigChestRewardSchema.Fieldtier), typeof(String));
			}
		}
		public Tier tierVal {
			get {
				// A null tier key gives null. Any other key is looked up in TierTable on every
				// read.
				return (tierKeyVal != null) ? m_gameDB.TierTable.GetByKey(tierKeyVal) : null; 
			}
		}
	}
}
