/*
 * Video reward data that also carries a count of mission points.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class MissionVideoRewardData : VideoRewardData
	{
		public int missionPoints;
	}
}
