/*
 * Serializable record of a player's soft and hard coin balances, kept as floats.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class PlayerEconomyData
	{
		public float softCoins;
		public float hardCoins;
	}
}
