/*
 * Serializable state of one player meta mission: its tier, token progress, timestamps, collected
 * and notified flags, and pending reward.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class PlayerMetaMissionData
	{
		public string id;
		public string tierId;
		public float tokenProgression;
		public long startedTimestamp;
		// -1 until the mission is completed.
		public long completedTimestamp = -1;
		public bool isCollected;
		public bool isNotified;
		public PlayerMetaMissionPendingRewardData pendingReward;
	}
}
