/*
 * Serializable count of one power-up a player holds, and whether it is locked.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class PlayerPowerUpData
	{
		public string playerId;
		public string powerUpId;
		public int amount;
		public bool locked;
	}
}
