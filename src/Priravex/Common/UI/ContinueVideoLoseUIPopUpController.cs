/*
 * The lose pop-up that offers a continue either by paying or by watching a rewarded video. setData
 * stores the video reward data, and InitControllers fetches the paid continue product for the buy
 * button and economy view. A matching purchase completion or video completion sends
 * ContinueLoseFinish(true) and closes. Continue and the back button send
 * ContinueLoseFinish(false).
 */
using UnityEngine;
using TelleFen;
using Priravex.BSM;

namespace Priravex.Common.UI
{
	public class ContinueVideoLoseUIPopUpController : UIPopUpController 
	{
		public BuyButtonUIController buyButtonUIController;
				
		protected ProductContinueData _continueProductData;
		protected ContinueVideoRewardData _continueVideoRewardData;



		public EconomyUIController economyUIController;

		protected override void BindEvents()
		{
			base.BindEvents();

			StoreManagerImpl.OnPurchaseCompleted += StoreManagerImpl_OnPurchaseCompleted;
			
			VideoRewardManagerImpl.OnVideoRewardComplete += OnVideoRewardComplete;
		}
		
		protected override void UnBindEvents()
		{
			base.UnBindEvents();

			StoreManagerImpl.OnPurchaseCompleted -= StoreManagerImpl_OnPurchaseCompleted;
			VideoRewardManagerImpl.OnVideoRewardComplete -= OnVideoRewardComplete;
		}

		protected override void ShowActions()
		{
			base.ShowActions();
			
			// Gameplay input is turned off while the pop-up is shown.
			Contexts.sharedInstance.gameState.ChangeInputState(false);
		}


		
		protected override void InitControllers ()
		{
			base.InitControllers ();
			
			this._continueProductData = this.GetContinueProduct();
			
			if(this._continueProductData != null)
			{
				if(this.buyButtonUIController != null)
				{
					this.buyButtonUIController.SetData(this._continueProductData);
					this.buyButtonUIController.Init(true);
				}

				if(this.economyUIController != null)
				{
					this.economyUIController.Init(true);
				}
			}
		}

		
		protected override void BackButtonActions ()
		{
			base.BackButtonActions ();
			
			this.Continue();
		}
		
		protected override void setData (object data)
		{
			// This is a direct cast: null is stored as is, and an object of any other type throws
			// InvalidCastException.
			this._continueVideoRewardData = (ContinueVideoRewardData)data;
		}
		
		public override void Close(bool clearQueue = false)
		{
			this.PlayCloseSoundFx();
			
			base.Close(clearQueue);
		}
		
		public void ContinuePaying()
		{
			if(this._continueProductData == null)
			{
				this._continueProductData = this.GetContinueProduct();
			}
			
			StoreManagerImpl.Instance.BuyItem(_continueProductData.id);
		}
		
		public void VideoContinue()
		{
			// Without video data, nothing happens.
			if(this._continueVideoRewardData != null)
			{
				VideoRewardManagerImpl.Instance.ShowContinueVideoReward(this._continueVideoRewardData);
			}
		}
		
		/// <summary>
		/// The video's reward product, looked up by rewardId, is applied before the success
		/// command. This runs from OnVideoRewardComplete and needs _continueVideoRewardData to be
		/// set.
		/// </summary>
		public void ApplyVideoContinue()
		{
			ProductData productData = StoreManagerImpl.Instance.GetProductData(this._continueVideoRewardData.rewardId);
			
			StoreManagerImpl.Instance.ApplyItem(productData, true);
			
			GameEntity command = Contexts.sharedInstance.game.CreateEntity();
			command.AddContinueLoseFinish(true);
			command.isCommand = true;
			
			Close(false);
		}
		
		public void Continue()
		{
			GameEntity command = Contexts.sharedInstance.game.CreateEntity();
			command.AddContinueLoseFinish(false);
			command.isCommand = true;
			
			Close(false);
		}
		
		protected ProductContinueData GetContinueProduct()
		{
			return ContinueManagerImpl.Instance.GetCurrentContinueProductData();
		}
		void StoreManagerImpl_OnPurchaseCompleted (string obj)
		{
			
			// Only the current continue product counts. A match advances the continue tier, then
			// sends the success command and closes.
			if(obj.Equals(_continueProductData.id)){
				ContinueManagerImpl.Instance.SetCurrentTierId();
				GameEntity command = Contexts.sharedInstance.game.CreateEntity();
				command.AddContinueLoseFinish(true);
				command.isCommand = true;
				
				Close(false);
			}
		}
		
		void OnVideoRewardComplete(string videoRewardId)
		{
			// An empty or null id, or the id of another video reward, is ignored.
			if(!string.IsNullOrEmpty(videoRewardId) && this._continueVideoRewardData.id.Equals(videoRewardId))
			{
				this.ApplyVideoContinue();
			}
		}
	}
}
