/*
 * Serializable big-chest record; the constructor sets strings empty, numbers to zero, and the
 * thumbnail and reward tier to null.
 */
using TelleFen;
using Priravex.BSM.Editor;
using System;

namespace Priravex.BSM
{
	[Serializable]
	public class MissionBigChestData 
	{
		public string id;
		public int index;
		public int pointsToUnlock;
		public string gameName;
		public ThumbnailData thumbnail;
		public TierData rewardTier;

		public MissionBigChestData()
		{
			id = string.Empty;
			index = 0;
			pointsToUnlock = 0;
			gameName = string.Empty;
			thumbnail = null;
			rewardTier = null;
		}
	}
}
