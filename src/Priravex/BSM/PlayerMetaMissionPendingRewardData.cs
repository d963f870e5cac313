/*
 * Serializable record holding only the id of a mission's pending reward.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class PlayerMetaMissionPendingRewardData
	{
		public string id;
	}
}
