/*
 * Serializable play count and timestamp of one video reward for a player.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class PlayerVideoRewardData
	{
		public string playerId;
		public string videoRewardId;
		public int timesPlayed;
		public long timeStamp;
	}
}
