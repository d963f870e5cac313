/*
 * Serializable life and mission state of a player: counters, timestamps and flags.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class PlayerStateData : ICloneable
	{
		public int lives;
		public int maxLives;
		public int extraLives;
		public bool hasInfiniteLives;
		public long infiniteLivesTimeStamp;
		public long lastLostLiveTimeStamp;
		public int timeBetweenLives;
		public long lastVideoRewardTimeStamp;
		public long lastCompleteDailyMissionTimeStamp;
		public long lastCompleteMissionTimeStamp;
		public int levelLoseCount;
		public int levelLoseVideoReward;
		public int missionPoints;
		public string missionBigChest;
		public int missionsSkipped;
		public bool rateAppCancelled;

		/// <summary>
		/// MemberwiseClone makes a shallow copy. Every field is a value type or an immutable
		/// string, so the copy shares no mutable state with the source.
		/// </summary>
		public object Clone()
		{
			return MemberwiseClone();
		}
	}
}
