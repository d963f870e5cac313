/*
 * Drives the store pop-up: on preload it builds its product pack list and two offer lists, and
 * each time it is shown it blocks game input and refreshes all three lists. It listens to two
 * static manager events: player-data changes replace the cached player data and refresh, and
 * finished purchases map the store's product id to an internal product, then either show a reward
 * pop-up or close and open a challenge-pack pop-up, depending on the active scene's build index.
 * Special and one-time offers share one filter path: fetched by type for the Store placement,
 * validated, then kept only when each may be shown, with the list hidden when none remain.
 */
using UnityEngine;

using System;
using System.Collections.Generic;
using TelleFen;
using Type = Priravex.BSM.OfferType;

namespace Priravex.Common.UI
{
    /// <summary>
    /// Each list controller field is null-checked before every use, so a prefab without a given
    /// list skips it rather than failing.
    /// </summary>
    public class StoreUIPopUpController : UIPopUpController
    {
        //MODELS
        protected Priravex.BSM.PlayerData _playerData;
        /// <summary>
        /// Product waiting for the reward pop-up: set by a purchase finished in the build-index-2
        /// scene, consumed and cleared by ShowRewardPopUp, and reset to null on each
        /// InitControllers.
        /// </summary>
        protected Priravex.BSM.ProductData _productToShow;

        //VIEW CONTROLLERS
        public ProductPackListUIController productPackListUIController = null;
        /// <summary>
        /// Both offer lists use the same controller type and filtering; they differ only in the
        /// offer type requested in InitControllers, Normal here and OTO below.
        /// </summary>
        public StoreSpecialOfferProductListUIController specialOffersListUIController = null;
        public StoreSpecialOfferProductListUIController oneTimeOffersListUIController = null;
        public StoreProductInfoUIPopUpController storeProductInfoUIPopUp = null;

        /// <summary>
        /// The handlers are added to static events reached through the manager types, so
        /// UnBindEvents must remove them; otherwise the events keep this pop-up reachable and keep
        /// calling Refresh on it.
        /// </summary>
        protected override void BindEvents()
        {
            base.BindEvents();

            //Set events to update layout
            Priravex.BSM.PlayerManagerImpl.OnPlayerDataChanged += PlayerManagerImpl_OnplayerDataChanged;
            Priravex.BSM.ShopManagerImpl.OnPurchaseFinished += ShopManagerImpl_OnPurchaseFinished;
        }

        protected override void UnBindEvents()
        {
            Priravex.BSM.PlayerManagerImpl.OnPlayerDataChanged -= PlayerManagerImpl_OnplayerDataChanged;
            Priravex.BSM.ShopManagerImpl.OnPurchaseFinished -= ShopManagerImpl_OnPurchaseFinished;

            base.UnBindEvents();
        }

        protected override void LoadControllers()
        {
            base.LoadControllers();

            // Caches the current player's data once; later updates replace it through
            // PlayerManagerImpl_OnplayerDataChanged.
            _playerData = Singleton<Priravex.BSM.PlayerManagerImpl>.instance.GetCurrentPlayerData();
        }

        protected override void PreloadActions()
        {
            base.PreloadActions();

            // No data is passed here; this class's setData is empty and InitControllers reads the
            // offers straight from the offer manager.
            Init(null, true);
        }

        protected override void ShowActions()
        {
            // The store passes true to the show sound, while every story pop-up in this document
            // passes false.
            PlayShowSoundFx(true);

            base.ShowActions();

            //DISABLE INPUT WHEN OPEN
            Contexts.sharedInstance.gameState.ChangeInputState(false);

            // Refreshing on each show, not only at preload, makes the lists reflect data that
            // changed while the store was closed.
            Refresh();
        }

        /// <summary>
        /// Clears any pending reward product, then builds the pack list and rebuilds both offer
        /// lists from fresh manager queries rather than refreshing the old ones.
        /// </summary>
        protected override void InitControllers()
        {
            base.InitControllers();

            //Reset
            _productToShow = null;

            //Init Lists
            if (productPackListUIController != null) { productPackListUIController.Init(true); }

            //special offers
            List<Priravex.BSM.SpecialOfferData> activeSpecialOfferData = Singleton<Priravex.BSM.SpecialOfferManagerImpl>.instance.GetSpecialOffersForTypeAndPlacement(BSM.Placement.Store, Type.Normal);
            // Differs from the query above only by offer type; both are limited to the Store
            // placement.
            List<Priravex.BSM.SpecialOfferData> activeOnetimeOfferData = Singleton<Priravex.BSM.SpecialOfferManagerImpl>.instance.GetSpecialOffersForTypeAndPlacement(BSM.Placement.Store, Type.OTO);

            InitSpecialOffers(activeSpecialOfferData);
            InitOneTimeOffers(activeOnetimeOfferData);
        }

        /// <summary>
        /// Base refresh runs first, then each list that is present; a missing list is skipped.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            if (productPackListUIController != null) { productPackListUIController.Refresh(); }
            if (specialOffersListUIController != null) { specialOffersListUIController.Refresh(); }
            if (oneTimeOffersListUIController != null) { oneTimeOffersListUIController.Refresh(); }
        }

        /// <summary>
        /// Parameterless entry point that goes through the Close override, so the close sound plays
        /// and the queue is not cleared.
        /// </summary>
        public void CloseStore()
        {
            //Close - play close sound
            Close();
        }

        /// <summary>
        /// Every close path, including ShowRewardPopUp and the challenge-pack branch, plays the
        /// close sound before the base close.
        /// </summary>
        public override void Close(bool clearQueue = false)
        {
            PlayCloseSoundFx();
            base.Close(clearQueue);
        }

        #region Data Input

        /// <summary>
        /// Any data handed to the pop-up is ignored; the store's content comes only from the
        /// manager queries in InitControllers.
        /// </summary>
        protected override void setData(object data)
        {

        }

        /// <summary>
        /// Does nothing when no product is pending. Otherwise it sets
        /// RewardUIPopUpController.directOpen, closes the store without clearing the queue, opens
        /// the product-collected pop-up with a reward result built from the product, and clears the
        /// pending product so a second call does nothing.
        /// </summary>
        protected void ShowRewardPopUp()
        {
            if (_productToShow != null)
            {
                RewardUIPopUpController.directOpen = true;

                Close(false);
                Singleton<PopUpManagerImpl>.instance.ShowPopUp(UIPopUpType.PRODUCT_COLLECTED_POPUP, new Priravex.BSM.MetaRewardResultData(_productToShow), true, true, true);

                _productToShow = null;
            }
        }

        #endregion

        #region Events

        //PLAYER EVENTS
        protected void PlayerManagerImpl_OnplayerDataChanged(Priravex.BSM.PlayerData playerData, bool syncRemote)
        {
            // Replaces the cached data with the pushed player data; the syncRemote flag is not
            // used here.
            _playerData = playerData;
            Refresh();
        }
        #endregion

        #region ShopManager Events

        /// <summary>
        /// Maps the purchased store id to an internal product id by comparing each in-app entry's
        /// three platform ids; the first entry matching any of them wins. Example: an id equal to
        /// an entry's iOSId yields that entry's productId even when its androidId differs. When
        /// nothing matches, the id stays empty and the handler does nothing.
        /// </summary>
        private void ShopManagerImpl_OnPurchaseFinished(Priravex.BSM.ShopManagerImpl.PurchaseFinishedState purchaseState)
        {
            string purchasedFromStore = purchaseState.productId;

            List<Priravex.BSM.ProductInAppData> productInAppList = Singleton<Priravex.BSM.StoreManagerImpl>.instance.GetAllInAppProducts();

            // The empty string means no match; because it is tested with IsNullOrEmpty, a matching
            // entry whose productId is empty or null is treated as no match too.
            string priravexProductId = "";
            if (productInAppList != null && productInAppList.Count > 0)
            {
                foreach(Priravex.BSM.ProductInAppData productInApp in productInAppList)
                {
                    if(productInApp.androidId == purchasedFromStore || productInApp.amazonId == purchasedFromStore || productInApp.iOSId == purchasedFromStore)
                    {
                        priravexProductId = productInApp.productId;
                        break;
                    }
                }
            }

            if (!string.IsNullOrEmpty(priravexProductId))
            {
                Priravex.BSM.ProductData productData = Singleton<Priravex.BSM.StoreManagerImpl>.instance.GetProductData(priravexProductId);

                if (productData != null)
                {
                    //Scene state 2 - Meta game for showing reward UI
                    if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex == 2) //meta game index
                    {
                        // Only in build index 2 is the product queued and the reward pop-up shown;
                        // ShowRewardPopUp closes the store itself.
                        _productToShow = productData;
                        ShowRewardPopUp();
                    }
                    else
                    {
                        // In any other scene the store closes and the challenge-pack pop-up opens
                        // with null data; the purchased product itself is not shown.
                        Close();
                        Singleton<PopUpManagerImpl>.instance.ShowPopUp(UIPopUpType.CHALLENGE_PACK_POPUP, null, false, false, false);
                    }
                }
                else
                {
                    // A matched in-app id whose product data is missing only logs a warning; the
                    // store stays open and nothing is shown.
                    UnityEngine.Debug.LogWarning("[StoreUIPopUpController] null product data " + priravexProductId);
                }
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Shows the list only when at least one offer passes both CheckValidOffers and
        /// CanShowOffer. A null input, a null or empty validated list, or every offer rejected each
        /// hide the list's GameObject. Example: 3 active offers, 2 valid, 1 showable gives an
        /// active list built from that 1 offer. On success the data is set with the Store placement
        /// before Init is called.
        /// </summary>
        private void InitSpecialOffers(List<Priravex.BSM.SpecialOfferData> activeSpecialOfferData)
        {
            if (specialOffersListUIController != null)
            {
                if (activeSpecialOfferData != null)
                {
                    List<Priravex.BSM.SpecialOfferData> validActiveSpecialOffers = Singleton<Priravex.BSM.SpecialOfferManagerImpl>.instance.CheckValidOffers(activeSpecialOfferData);
                    List<Priravex.BSM.SpecialOfferData> finalShowSpecialOffers = new List<Priravex.BSM.SpecialOfferData>();

                    if (validActiveSpecialOffers != null && validActiveSpecialOffers.Count > 0)
                    {
                        foreach (Priravex.BSM.SpecialOfferData offer in validActiveSpecialOffers)
                        {
                            if (Singleton<Priravex.BSM.SpecialOfferManagerImpl>.instance.CanShowOffer(offer))
                            {
                                finalShowSpecialOffers.Add(offer);
                            }
                        }

                        if (finalShowSpecialOffers.Count > 0)
                        {
                            specialOffersListUIController.gameObject.SetActive(true);

                            specialOffersListUIController.SetData(finalShowSpecialOffers, Priravex.BSM.Placement.Store);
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

        /// <summary>
        /// Same filter and show/hide rules as InitSpecialOffers, applied to the one-time offers
        /// list.
        /// </summary>
        private void InitOneTimeOffers(List<Priravex.BSM.SpecialOfferData> activeOnetimeOfferData)
        {
            if (oneTimeOffersListUIController != null)
            {
                if (activeOnetimeOfferData != null)
                {

                    List<Priravex.BSM.SpecialOfferData> validActiveSpecialOffers = Singleton<Priravex.BSM.SpecialOfferManagerImpl>.instance.CheckValidOffers(activeOnetimeOfferData);

                    List<Priravex.BSM.SpecialOfferData> finalShowSpecialOffers = new List<Priravex.BSM.SpecialOfferData>();

                    if (validActiveSpecialOffers != null && validActiveSpecialOffers.Count > 0)
                    {
                        foreach (Priravex.BSM.SpecialOfferData offer in validActiveSpecialOffers)
                        {
                            if (Singleton<Priravex.BSM.SpecialOfferManagerImpl>.instance.CanShowOffer(offer))
                            {
                                finalShowSpecialOffers.Add(offer);
                            }
                        }

                        if (finalShowSpecialOffers.Count > 0)
                        {
                            oneTimeOffersListUIController.gameObject.SetActive(true);

                            oneTimeOffersListUIController.SetData(finalShowSpecialOffers, Priravex.BSM.Placement.Store);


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
        #endregion
    }
}
