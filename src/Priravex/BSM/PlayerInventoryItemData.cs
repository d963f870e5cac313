/*
 * Serializable count of one product held in one player's inventory.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class PlayerInventoryItemData
	{
		public string playerId;
		public string productId;
		public int amount;
	}
}
