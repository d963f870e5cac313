/*
 * Defines PlayerDailyReward rows, which read an active time, an index, a completion flag and a
 * mission point amount. These are scalar fields with no links.
 */
using GameDBLibrary;
using System;

namespace ZalvaNex
{
	public class PlayerDailyReward : RowBase
	{
		private GameDB m_gameDB;

		public PlayerDailyReward (string key, GameDB gameDB) : base (key) {
			m_gameDB = gameDB;
		}

		public float activeTimeVal {
			get {
				// The stored value is converted to float. A null value throws, because float is a
				// value type.
				var val = (float)Convert.ChangeType (GetValue (PlayerDailyRewardSchema.FieldactiveTime), typeof(float));
				return val;
			}
		}

		public int indexVal {
			get {
				var val = (int)Convert.ChangeType (GetValue (PlayerDailyRewardSchema.Fieldindex), typeof(int));
				// The index is converted to int with the same rule, so a null stored value throws.
				return val;
			}
		}

		public bool isCompletedVal {
			get {
				var val = (bool)Convert.ChangeType (GetValue (PlayerDailyRewardSchema.FieldisCompleted), typeof(bool));
				return val;
			}
		}

		public int missionPointAmountVal {
			get {
				var val = (int)Convert.ChangeType (GetValue (PlayerDailyRewardSchema.FieldmissionPointAmount), typeof(int));
				return val;
			}
		}
	}
}
