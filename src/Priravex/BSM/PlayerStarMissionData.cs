/*
 * Serializable progress of a player on one star mission, with a play count and a completion flag.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class PlayerStarMissionData
	{
		public string playerId;
		public string missionId;
		public int progression;
		public int timesPlayed;
		public bool isCompleted;
	}
}
