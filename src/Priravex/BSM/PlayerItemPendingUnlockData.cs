/*
 * Pending unlock of an item, adding item, skin and tier ids to the base unlock record.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class PlayerItemPendingUnlockData : PlayerPendingUnlockData
	{
		public string itemId;
		public string skinId;
		public string tierId;
	}
}
