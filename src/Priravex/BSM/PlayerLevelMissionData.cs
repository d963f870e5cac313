/*
 * Serializable record of whether a player completed a level mission.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class PlayerLevelMissionData
	{
		public string playerId;
		public string missionId;
		public bool isCompleted;
	}
}
