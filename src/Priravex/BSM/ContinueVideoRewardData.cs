/*
 * Video reward data for continues, adding the id of its reward.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class ContinueVideoRewardData : VideoRewardData
	{
		public string rewardId;
	}
}
