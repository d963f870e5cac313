/*
 * Serializable lists of a player's star and level rewards, plus a flag for a Facebook reward.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class PlayerRewardData
	{
		public List<ProductRewardData> starRewards = new List<ProductRewardData>();
		public List<ProductRewardData> levelRewards = new List<ProductRewardData>();
		public bool facebookRewarded;
	}
}
