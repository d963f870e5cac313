/*
 * Video reward offered on retry: the boosters and power-ups it grants, its requirement, and its
 * time and fail-count cooldowns.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class RetryVideoRewardData : VideoRewardData
	{
		public List<string> boosters = new List<string>();
		public List<string> powerUps = new List<string>();
		public bool randomBooster;
		public RetryVideoRewardRequirement requirement;
		public int timeBetweenShows;
		public float timeCooldown;
		public int failsCooldown;
	}
}
