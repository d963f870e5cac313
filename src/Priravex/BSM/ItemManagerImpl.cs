/*
 * Tier lookups go from the item id to its ItemData through DataManagerImpl, then match on tierId.
 * Upgrades and skin changes are written through PlayerManagerImpl for the current player.
 */
using System.Collections.Generic;
using Priravex.Common;

namespace Priravex.BSM
{
	/// <summary>
	/// Place items: their tiers from the Item rows, and the player's item upgrades and skins.
	/// </summary>
	public class ItemManagerImpl : Manager
	{
		public static ItemManagerImpl instance { get { return Singleton<ItemManagerImpl>.instance; } }

		protected List<ItemTierData> getTiers(string itemId)
		{
			// An empty id returns null without a data lookup.
			ItemData item = string.IsNullOrEmpty(itemId) ? null : Singleton<DataManagerImpl>.instance.GetItemData(itemId);
			return item != null ? item.tiers : null;
		}

		public ItemTierData GetItemTierData(string itemId, string tierId)
		{
			List<ItemTierData> tiers = getTiers(itemId);
			// This returns the first tier whose tierId matches, and skips null entries.
			return tiers != null ? tiers.Find(t => t != null && t.tierId == tierId) : null;
		}

		/// <summary>
		/// The tier after tierId; null at the last one.
		/// </summary>
		public ItemTierData GetNextItemTierData(string itemId, string tierId)
		{
			List<ItemTierData> tiers = getTiers(itemId);
			if (tiers == null)
			{
				return null;
			}
			int index = tiers.FindIndex(t => t != null && t.tierId == tierId);
			// Example with tiers [t1, t2, t3]: for t2, index 1 gives t3; for t3, index 2 + 1 is
			// not below 3, so null; an unknown tier gives index -1, so null.
			return index >= 0 && index + 1 < tiers.Count ? tiers[index + 1] : null;
		}

		public void UpgradeItem(string itemId, string skinId, string tierId)
		{
			Singleton<PlayerManagerImpl>.instance.UpdateItemFromCurrentPlayer(itemId, tierId, skinId, PlayerItemState.Upgraded, true);
		}

		public void ChangeItemSkin(string itemId, string skinId)
		{
			PlayerManagerImpl players = Singleton<PlayerManagerImpl>.instance;
			// The skin changes while the current tier and state are kept; if the current player
			// has no such item, nothing is written.
			PlayerItemData item = players.GetPlayerItem(players.currentPlayerId, itemId);
			if (item != null)
			{
				players.UpdateItemFromCurrentPlayer(itemId, item.tierId, skinId, item.state, true);
			}
		}
	}
}
