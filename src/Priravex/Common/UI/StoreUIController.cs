/*
 * Store screen that lists product packs and two offer lists, one for normal offers and one for
 * one-time offers, both taken from the Store placement. Show plays a sound, runs the base show and
 * Init(true), then passes false to the gameState context's ChangeInputState. A change to player
 * data refreshes every list. A finished purchase maps the store-specific product id to the common
 * product, then, depending on the active scene's build index, either shows a reward pop-up and
 * hides the screen, or hides the screen and shows pop-up 21.
 */
using Entitas;
using Priravex.BSM;
using UnityEngine;
using UnityEngine.SceneManagement;
using TelleFen;

namespace Priravex.Common.UI 
{
	public class StoreUIController : UIScreenController 
	{
		protected PlayerData _playerData;
		/// <summary>
		/// Holds the product between the purchase handler and ShowRewardPopUp; InitControllers and
		/// ShowRewardPopUp both reset it to null.
		/// </summary>
		protected ProductData _productToShow;

		[Header("Store Parameters")]
		public ProductPackListUIController productPackListUIController;
        public StoreSpecialOfferProductListUIController specialOffersListUIController;
		public StoreSpecialOfferProductListUIController oneTimeOffersListUIController;

		protected override void BindEvents(){
			base.BindEvents ();
			// Both events are static, so UnBindEvents removes these handlers before the base
			// unbind; otherwise a hidden screen would keep reacting.
			PlayerManagerImpl.OnPlayerDataChanged += PlayerManagerImpl_OnplayerDataChanged;
            ShopManagerImpl.OnPurchaseFinished += ShopManagerImpl_OnPurchaseFinished;
        }
			
		protected override void UnBindEvents(){
			PlayerManagerImpl.OnPlayerDataChanged -= PlayerManagerImpl_OnplayerDataChanged;
            ShopManagerImpl.OnPurchaseFinished -= ShopManagerImpl_OnPurchaseFinished;
            base.UnBindEvents ();
		}

		protected override void LoadControllers ()
		{
			base.LoadControllers ();
			_playerData = PlayerManagerImpl.instance.GetCurrentPlayerData ();
		}

		public override void Show () {
            PlayShowSoundFx (true);
			base.Show ();
			Init(true);
			Contexts.sharedInstance.gameState.ChangeInputState (false);
		}

		protected override void InitControllers () 
		{
			base.InitControllers ();
			_productToShow = null;
			if(productPackListUIController != null){
				productPackListUIController.Init (true);
			}

			// Normal and one-time offers are fetched separately for the same Store placement and
			// go to different list controllers.
			var activeSpecialOfferData = SpecialOfferManagerImpl.instance.GetSpecialOffersForTypeAndPlacement(BSM.Placement.Store, OfferType.Normal);
			var activeOnetimeOfferData = SpecialOfferManagerImpl.instance.GetSpecialOffersForTypeAndPlacement(BSM.Placement.Store, OfferType.OTO);
			
			InitSpecialOffers(activeSpecialOfferData);
			InitOneTimeOffers(activeOnetimeOfferData);
		}

		public override void Refresh () 
		{
			base.Refresh ();

			if(productPackListUIController != null){
				productPackListUIController.Refresh ();
			}
			if (specialOffersListUIController != null) {
				specialOffersListUIController.Refresh ();
			}
			if (oneTimeOffersListUIController != null) {
				oneTimeOffersListUIController.Refresh ();
			}
		}
		
		public override void Hide() {
			PlayCloseSoundFx ();
			base.Hide ();
		}

		protected void ShowRewardPopUp(){
			if(_productToShow != null){
				RewardUIPopUpController.directOpen = true;
				// The static directOpen flag is set before the pop-up is requested, and the pop-up
				// receives the result of Clone on the product rather than the stored instance. The
				// field is then cleared so a repeat call does nothing.
				PopUpManagerImpl.instance.ShowPopUp(29, new MetaRewardResultData((ProductData)_productToShow.Clone()), true, true, true);
				
				Hide ();
				_productToShow = null;
			}
		}

		protected void PlayerManagerImpl_OnplayerDataChanged(PlayerData playerData, bool syncRemote)
		{
			// The event's player data replaces the cached copy before every list refreshes.
			_playerData = playerData;

			Refresh ();
		}

        private void ShopManagerImpl_OnPurchaseFinished(ShopManagerImpl.PurchaseFinishedState purchaseState)
        {
            // The purchased id is platform-specific, so the first in-app entry whose androidId,
            // amazonId or iOSId equals it supplies the common productId; with no match the string
            // stays empty and nothing else happens.
            string productId = purchaseState.productId;
            var inAppProductsList = StoreManagerImpl.instance.GetAllInAppProducts();
            string productCommonId = string.Empty;
            if (inAppProductsList != null && inAppProductsList.Count > 0)
            {
                foreach (ProductInAppData inApp in inAppProductsList)
                {
                    if (inApp.androidId == productId || inApp.amazonId == productId || inApp.iOSId == productId)
                    {
                        productCommonId = inApp.productId;
                        break;
                    }
                }
            }
            if (!string.IsNullOrEmpty(productCommonId))
            {
                // A pending product from the store manager is preferred over a lookup by the
                // common id.
                ProductData product = StoreManagerImpl.instance.PendingProductData != null ? StoreManagerImpl.instance.PendingProductData : StoreManagerImpl.instance.GetProductData(productCommonId);
                if (product != null)
                {
                    // In the scene with build index 2 the reward pop-up is shown; in any other
                    // scene the screen is hidden and pop-up 21 is shown instead.
                    if (SceneManager.GetActiveScene().buildIndex == 2)
                    {
                        _productToShow = product;
                        ShowRewardPopUp();
                    }
                    else
                    {
                        Hide();
                        PopUpManagerImpl.instance.ShowPopUp(21);
                    }
                }
                else
                {
                    Debug.LogWarning("[StoreUIPopUpController] null product data " + productCommonId);
                }
            }
        }

        private void InitSpecialOffers(System.Collections.Generic.List<BSM.SpecialOfferData> activeSpecialOfferData)
        {
            if (specialOffersListUIController != null)
            {
                if (activeSpecialOfferData != null)
                {
                    // An offer is listed only if it survives CheckValidOffers and then
                    // CanShowOffer. For example, 3 offers where CheckValidOffers keeps 2 and
                    // CanShowOffer accepts 1 give a one-item list. The list object is hidden when
                    // the input is null or no offer passes both filters.
                    var offers = BSM.SpecialOfferManagerImpl.instance.CheckValidOffers(activeSpecialOfferData);
                    var validSpecialOffers = new System.Collections.Generic.List<BSM.SpecialOfferData>();
                    if (offers != null && offers.Count > 0)
                    {
                        foreach (BSM.SpecialOfferData offer in offers)
                        {
                            if (BSM.SpecialOfferManagerImpl.instance.CanShowOffer(offer))
                            {
                                validSpecialOffers.Add(offer);
                            }
                        }

                        if (validSpecialOffers.Count > 0)
                        {
                            specialOffersListUIController.gameObject.SetActive(true);
                            specialOffersListUIController.SetData(validSpecialOffers, BSM.Placement.Store);
                            specialOffersListUIController.Init(true);
                        }
                        else
                        {
                            specialOffersListUIController.gameObject.SetActive(false);
                        }
                    }
                    else
                    {
                        specialOffersListUIController.gameObject.SetActive(false);
                    }
                }
                else
                {
                    specialOffersListUIController.gameObject.SetActive(false);
                }
            }
        }

        private void InitOneTimeOffers(System.Collections.Generic.List<BSM.SpecialOfferData> activeOnetimeOfferData)
        {
            if (oneTimeOffersListUIController != null)
            {
                if (activeOnetimeOfferData != null)
                {
                    // Same two-step filter and hide rule as InitSpecialOffers, applied to the
                    // one-time offers and their own list controller.
                    var offers = BSM.SpecialOfferManagerImpl.instance.CheckValidOffers(activeOnetimeOfferData);
                    var validSpecialOffers = new System.Collections.Generic.List<BSM.SpecialOfferData>();
                    if (offers != null && offers.Count > 0)
                    {
                        foreach (BSM.SpecialOfferData offer in offers)
                        {
                            if (BSM.SpecialOfferManagerImpl.instance.CanShowOffer(offer))
                            {
                                validSpecialOffers.Add(offer);
                            }
                        }

                        if (validSpecialOffers.Count > 0)
                        {
                            oneTimeOffersListUIController.gameObject.SetActive(true);
                            oneTimeOffersListUIController.SetData(validSpecialOffers, BSM.Placement.Store);
                            oneTimeOffersListUIController.Init(true);
                        }
                        else
                        {
                            oneTimeOffersListUIController.gameObject.SetActive(false);
                        }
                    }
                    else
                    {
                        oneTimeOffersListUIController.gameObject.SetActive(false);
                    }
                }
                else
                {
                    oneTimeOffersListUIController.gameObject.SetActive(false);
                }
            }
        }
    }
}
