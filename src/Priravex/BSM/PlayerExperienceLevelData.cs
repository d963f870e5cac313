/*
 * Serializable definition of one experience level: experience needed for the next and its reward
 * id.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class PlayerExperienceLevelData
	{
		public string id;
		public float experienceToNextLevel;
		public string rewardId;
	}
}
