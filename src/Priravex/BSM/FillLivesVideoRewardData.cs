/*
 * Video reward that adds an amount of lives and its requisites.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class FillLivesVideoRewardData : VideoRewardData
	{
		public int livesAmount;
		public FillLivesVideoRewardRequisites requisites;
	}
}
