/*
 * Serializable player progression: current map and level, last completed level, experience,
 * current missions and a handicap value.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class PlayerProgressionData
	{
		public string currentMapId;
		public string currentLevelId;
		public PlayerLevelData lastCompleteLevel;
		public float experience;
		public int experienceLevel;
		public string currentLevelMission;
		public string currentStarMission;
		public int handicap;
	}
}
