/*
 * The lose pop-up that offers to buy a continue. InitControllers fetches the current continue
 * product and fills the continue view, buy button and economy view from it. Retry starts the
 * purchase. When the store reports that the same product was bought, the pop-up advances the
 * continue tier, sends a ContinueLoseFinish(true) command entity and closes. Continue and the back
 * button send ContinueLoseFinish(false) instead.
 */
using UnityEngine;
using TelleFen;
using Priravex.BSM;

namespace Priravex.Common.UI
{
	public class ContinueLoseUIPopUpController : UIPopUpController 
	{
		public ContinueLoseUIController continueUIController;
		
		public BuyButtonUIController buyButtonUIController;
		
		protected ProductContinueData continueProductData;

		public EconomyUIController economyUIcontroller;

		protected override void BindEvents()
		{
			base.BindEvents();

			StoreManagerImpl.OnPurchaseCompleted += StoreManagerImpl_OnPurchaseCompleted;
		}
		
		protected override void UnBindEvents()
		{
			base.UnBindEvents();

			StoreManagerImpl.OnPurchaseCompleted -= StoreManagerImpl_OnPurchaseCompleted;
		}
		
		protected override void ShowActions()
		{
			PlayShowSoundFx(true);
			base.ShowActions();


			// Gameplay input is switched off while the pop-up is shown.
			Contexts.sharedInstance.gameState.ChangeInputState(false);
		}
		
		protected override void CloseActions ()
		{
			if(this.continueUIController != null)
			{
				this.continueUIController.ResetContent();
			}
			
			base.CloseActions();
		}
		
		protected override void InitControllers ()
		{
			base.InitControllers ();
			
			this.continueProductData = this.GetContinueProduct();
			
			// With no continue product, none of the three child controllers is set up.
			if(this.continueProductData != null)
			{
				if(this.continueUIController != null)
				{
					this.continueUIController.SetData(this.continueProductData);
					this.continueUIController.Init(true);
				}
				
				if(this.buyButtonUIController != null)
				{
					this.buyButtonUIController.SetData(this.continueProductData);
					this.buyButtonUIController.Init(true);
				}

				if(this.economyUIcontroller != null)
				{
					this.economyUIcontroller.Init(true);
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
		}
		
		public override void Close(bool clearQueue = false)
		{
			this.PlayCloseSoundFx();
			
			base.Close(clearQueue);
		}
		
		public void Retry()
		{
			// The product is fetched again if InitControllers found none, and the completion
			// handler compares against the same field.
			if(this.continueProductData == null)
			{
				this.continueProductData = this.GetContinueProduct();
			}
			
			StoreManagerImpl.Instance.BuyItem(continueProductData.id);
		}
		
		public void Continue()
		{
			// The outcome reaches the game as a new entity marked as a command, carrying
			// ContinueLoseFinish with false for "no continue".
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
			// Purchases of other products are ignored. The tier is advanced before the success
			// command is sent.
			if(obj.Equals(continueProductData.id)){
				ContinueManagerImpl.Instance.SetCurrentTierId();


				GameEntity command = Contexts.sharedInstance.game.CreateEntity();
				command.AddContinueLoseFinish(true);
				command.isCommand = true;

				Close(false);
			}
		}
	}
}
