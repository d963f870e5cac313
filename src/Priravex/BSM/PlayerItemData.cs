/*
 * Serializable state of one item owned by a player, with its chosen tier and skin.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class PlayerItemData
	{
		public string playerId;
		public string itemId;
		public string tierId;
		public string skinId;
		public PlayerItemState state;
	}
}
