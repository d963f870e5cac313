/*
 * Video reward that adds its requisites, reward system and reward type to VideoRewardData.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class DoubleVideoRewardData : VideoRewardData
	{
		public DubleVideoRewardRequisites requisites;
		public MetaRewardSystem rewardSystem;
		public MetaRewardType rewardType;
	}
}
