/*
 * Serializable bundle of a player's level, star and meta missions, the daily quest mission, and
 * the most recently completed level and star missions. The three lists start out empty.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class PlayerMissionsData
	{
		public List<PlayerLevelMissionData> levelMissions = new List<PlayerLevelMissionData>();
		public List<PlayerStarMissionData> starMissions = new List<PlayerStarMissionData>();
		public List<PlayerMetaMissionData> metaMissions = new List<PlayerMetaMissionData>();
		public PlayerMetaMissionData dailyQuestMissions;
		public PlayerLevelMissionData lastLevelMissionComplete;
		public PlayerStarMissionData lastStarMissionComplete;
	}
}
