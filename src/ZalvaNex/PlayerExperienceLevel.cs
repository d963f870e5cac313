/*
 * Defines PlayerExperienceLevel rows, which give the experience needed for the next level and a
 * link to a ProductReward row resolved through GameDB.
 */
using GameDBLibrary;
using System;

namespace ZalvaNex
{
	public class PlayerExperienceLevel : RowBase
	{
		private GameDB m_gameDB;

		public PlayerExperienceLevel (string key, GameDB gameDB) : base (key) {
			m_gameDB = gameDB;
		}

		public float experienceToNextLevelVal {
			get {
				var val = (float)Convert.ChangeType (GetValue (PlayerExperienceLevelSchema.FieldexperienceToNextLevel), typeof(float));
				return val;
			}
		}

		public string rewardIdKeyVal {
			get {
				var val = (string)Convert.ChangeType (GetValue (PlayerExperienceLevelSchema.FieldrewardId), typeof(string));
				return val;
			}
		}
			
		public ProductReward rewardIdVal {
			get {
				// A null reward key returns null. Otherwise ProductRewardTable resolves the key.
				return rewardIdKeyVal != null ? m_gameDB.ProductRewardTable.GetByKey(rewardIdKeyVal) : null;
			}
		}
	}
}
