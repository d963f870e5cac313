/*
 * Runs the popup that refills the player's lives, either by buying the product named in productId
 * or by watching a rewarded video. LoadData fetches the player state and the product.
 * InitControllers sets up the buy button and economy display when the product exists, and each
 * enable shows the current lives. A completed purchase with a non-empty id closes the popup while
 * it is shown. A completed video whose id matches the passed reward data grants the video reward,
 * refills lives and closes. Every Close plays the close sound and, when the passed data asks for
 * it, reopens the popup type it came from.
 */
using TelleFen;
using Priravex.BSM;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace Priravex.Common.UI {
	public class FillLivesUIPopUpController : UIPopUpController {
		
        /// <summary>
        /// Passed to setData; it carries the video reward to offer and says which popup to reopen
        /// when this one closes.
        /// </summary>
        public class FillLivesUIPopUpData {
			public FillLivesVideoRewardData videoRewardData;
			public bool reopenPreviousOnClose;
			public PopUpType previousPopUpType;
	        
            public FillLivesUIPopUpData(FillLivesVideoRewardData videoRewardData, bool reopenPreviousOnClose, PopUpType previousPopUpType) {
				this.videoRewardData = videoRewardData;
				this.reopenPreviousOnClose = reopenPreviousOnClose;
				this.previousPopUpType = previousPopUpType;
			}
		}
		
        protected PlayerStateData playerStateData;
		protected ProductData productData;
		public string productId;

		//data

		public LivesUIController livesUIController;
		public BuyButtonUIController buyButtonUIController;
		public EconomyUIController economyUIController;

		protected FillLivesUIPopUpData _data;

		protected override void BindEvents()
		{
			base.BindEvents();
			StoreManagerImpl.OnPurchaseCompleted += HandleOnPurchaseCompleted;
			VideoRewardManagerImpl.OnVideoRewardComplete += VideoRewardManager_OnVideoRewardComplete;
		}

		protected override void UnBindEvents()
		{
			StoreManagerImpl.OnPurchaseCompleted -= HandleOnPurchaseCompleted;
			VideoRewardManagerImpl.OnVideoRewardComplete -= VideoRewardManager_OnVideoRewardComplete;
			// Handlers are removed before the base teardown, in the reverse order of BindEvents.
			base.UnBindEvents();
		}

		protected override void LoadData()
		{
			base.LoadData();
			playerStateData = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerState();
			productData = Singleton<StoreManagerImpl>.instance.GetProductData(productId);
		}

		protected override void InitControllers()
		{
			base.InitControllers();
			if (productData != null) {
				if (buyButtonUIController != null) {
					buyButtonUIController.SetData(productData);
					buyButtonUIController.Init();
				}

				if (economyUIController != null) {
					economyUIController.Init();
				}
			}
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			if (playerStateData != null && livesUIController != null)
			{
				livesUIController.SetData(playerStateData);
				livesUIController.Init();
			}
		}

		protected override void BackButtonActions()
		{
			base.BackButtonActions();
			Close();
		}

		public override void Close(bool clearQueue = false)
		{
			PlayCloseSoundFx();
			base.Close(clearQueue);
			reopenPrevious();
		}

		protected override void setData(object data)
		{
			_data = (FillLivesUIPopUpData)data;
		}

		protected override void ShowActions()
		{
			PlayShowSoundFx(false);
			base.ShowActions();
			Contexts.sharedInstance.gameState.ChangeInputState(false);
		}

		public void RefillByVideo()
		{
			// Without passed data, the manager is called with null reward data.
			Singleton<VideoRewardManagerImpl>.instance.ShowFillLivesVideoReward(_data != null ?_data.videoRewardData : null);
		}

		protected void HandleOnPurchaseCompleted(string productId) {
			if (!string.IsNullOrEmpty(productId) && IsShowed)
			{
				Close();
			}
		}

		protected void VideoRewardManager_OnVideoRewardComplete(string videoRewardId) {
			// The id check stops completions of other videos from refilling lives here.
			if (!string.IsNullOrEmpty(videoRewardId) && _data != null && _data.videoRewardData != null && _data.videoRewardData.id.Equals(videoRewardId)) {
				Singleton<PlayerManagerImpl>.instance.AddVideoRewardToPlayer(_data.videoRewardData.id);
				Singleton<PlayerManagerImpl>.instance.RefillLivesToCurrentPlayer(true);
				Close();
			}
		}

		protected void reopenPrevious() {
			if (_data != null && _data.reopenPreviousOnClose) {
				// Runs after base.Close; the popup type enum is cast to the int id that ShowPopUp
				// takes.
				Singleton<PopUpManagerImpl>.instance.ShowPopUp((int)_data.previousPopUpType, null, false, false, false);
			}
		}
	}
}
