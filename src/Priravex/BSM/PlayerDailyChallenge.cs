/*
 * Serializable daily challenge progress of a player: current config, streak, best streak, plays,
 * last free play and reward result.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class PlayerDailyChallenge
	{
		public string currentDailyChallengeConfigId;
		public int currentStreakIndex;
		public int currentStreakLevels;
		public int bestStreak;
		public int timesPlayed;
		public long lastFreeTime;
		public MetaRewardResultData rewardResult;
	}
}
