/*
 * One selectable skin. SetData stores the skin, tier and item ids plus an upgrade flag. SelectSkin
 * upgrades the item to that tier with the skin when the flag is set, and otherwise only changes
 * the item's skin. Refresh adds no work beyond the base refresh.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using TMPro;
using Priravex.BSM;
using TelleFen;

namespace Priravex.Common.UI
{
	public class PlaceItemSkinUIController : UIController 
	{
		protected string skinId;
		protected string tierId;
		protected string itemId;
		protected bool isUpgrade;
		public Image skinImage;
	
		#region BaseController
		protected override void InitControllers ()
		{
			base.InitControllers ();
			
			Refresh();
		}
		#endregion
		
		#region Refresh
		public override void Refresh ()
		{
			base. Refresh ();
			
			if(skinImage != null)
				
			{
			}
		}
		#endregion
		
		public void SetData(string skinId, string tierId, string itemId, bool isUpgrade)
		{
		    this.skinId = skinId;
			this.tierId = tierId;
			this.itemId = itemId;
			this.isUpgrade = isUpgrade;
		}
		
		public void SelectSkin()
		{
		    if(isUpgrade)
			{
				Singleton<ItemManagerImpl>.instance.UpgradeItem(itemId, skinId, tierId);
			}
			else
			{
				Singleton<ItemManagerImpl>.instance.ChangeItemSkin(itemId, skinId);
			}
		}
	}
}
