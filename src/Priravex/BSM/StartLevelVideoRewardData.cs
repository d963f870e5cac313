/*
 * Video reward offered at level start: the boosters and power-ups it grants, its requirement and
 * the wait between showings.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class StartLevelVideoRewardData : VideoRewardData
	{
		public List<string> boosters = new List<string>();
		public List<string> powerUps = new List<string>();
		public bool randomBooster;
		public StartVideoRewardRequirement requirement;
		public int timeBetweenShows;
		public float timeCooldown;
	}
}
