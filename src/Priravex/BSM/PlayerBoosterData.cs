/*
 * Serializable record of one booster's amount and unlock flag for one player.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class PlayerBoosterData
	{
		public string playerId;
		public string boosterId;
		public int amount;
		public bool isUnlocked;
	}
}
