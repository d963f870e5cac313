/*
 * Serializable record of something a player waits to unlock, with its timing.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class PlayerPendingUnlockData
	{
		public string id;
		public string playerId;
		public float timeToUnlock;
		public long timeStamp;
	}
}
