/*
 * A connecting indicator that closes itself when a shop purchase finishes or fails, or after
 * autoHideTime seconds. Update adds the frame time to a counter, and once the counter reaches the
 * limit it resets the counter and closes.
 */
using UnityEngine;
using Priravex.BSM;

namespace Priravex.Common.UI
{
	public class ConnectingUIPopUpController : MessageUIPopUpController
	{
		/// <summary>
		/// Seconds elapsed, reset to 0 only when the timer closes the pop-up.
		/// </summary>
		protected float currentTime;
		public float autoHideTime = 8.0f;
		
		protected override void ShowActions ()
		{
			PlayShowSoundFx(false);
			base.ShowActions();
		}		
		
		protected override void BindEvents ()
		{
			ShopManagerImpl.OnPurchaseFinished += ShopManagerImpl_OnPurchaseFinished;
			ShopManagerImpl.OnPurchaseInAppFailed += ShopManagerImpl_OnPurchaseFailed;
		}
		
		protected override void UnBindEvents ()
		{
			ShopManagerImpl.OnPurchaseFinished -= ShopManagerImpl_OnPurchaseFinished;
			ShopManagerImpl.OnPurchaseInAppFailed -= ShopManagerImpl_OnPurchaseFailed;
		}
		
		protected override void Update ()
		{
			// With the default 8 seconds and frames of about 1/60 s, the close happens after
			// roughly 480 frames. The check happens before the add, so it closes one frame after
			// the counter crosses the limit.
			if(this.currentTime >= this.autoHideTime)
			{
				this.currentTime = 0;
				Close(false);
			}
			else
			{
				this.currentTime += Time.deltaTime;
			}
		}

		public override void Close(bool clearQueue = false)
		{
			PlayCloseSoundFx();
			
			base.Close(clearQueue);
		}
		
		protected override void CloseActions ()
		{
			base.CloseActions();
		}
		
		/// <summary>
		/// The purchase state is ignored: any finished purchase closes the pop-up.
		/// </summary>
		void ShopManagerImpl_OnPurchaseFinished (ShopManagerImpl.PurchaseFinishedState purchaseState)
		{
			Close(false);
		}
		
		void ShopManagerImpl_OnPurchaseFailed (string reason)
		{
			Close(false);
		}
	}
}
