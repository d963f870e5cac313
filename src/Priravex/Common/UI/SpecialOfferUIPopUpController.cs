/*
 * Pop-up that shows a list of special offers passed in through setData and closes when a purchase
 * finishes. ShowActions runs Init(true) and then FillOffer. FillOffer filters the stored offers
 * with CheckValidOffers and either fills the offer list controller for the MainMenu placement or
 * hides it. When a purchase finishes, the pending product, if there is one, is shown in pop-up 29
 * as reward data.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Priravex.Common.UI
{
    public class SpecialOfferUIPopUpController : UIPopUpController
    {
        public StoreSpecialOfferProductListUIController specialOfferController;
        protected List<BSM.SpecialOfferData> _specialOffer;

        protected override void ShowActions()
        {
            PlayShowSoundFx(false);
            base.ShowActions();
            Init(true);
            FillOffer();
        }
        protected void FillOffer()
        {
            if (specialOfferController != null)
            {
                InitSpecialOffers(_specialOffer);
            }
        }
        protected override void setData(object data)
        {
            // Data of any other type, or null, leaves the previously stored offers in place.
            if (data != null && data is List<BSM.SpecialOfferData>)
            {
                _specialOffer = (List<BSM.SpecialOfferData>)data;
            }
        }

        protected override void BindEvents()
        {
            base.BindEvents();
            BSM.ShopManagerImpl.OnPurchaseFinished += ShopManagerImplOnOnPurchaseFinished;
        }

        protected override void UnBindEvents()
        {
            base.UnBindEvents();
            BSM.ShopManagerImpl.OnPurchaseFinished -= ShopManagerImplOnOnPurchaseFinished;
        }


        private void InitSpecialOffers(List<BSM.SpecialOfferData> activeSpecialOfferData)
        {
            if (specialOfferController != null)
            {
                // The list object is hidden both when no offers were given and when none survive
                // CheckValidOffers, so an empty section never shows.
                if (activeSpecialOfferData != null)
                {
                    List<BSM.SpecialOfferData> offers = BSM.SpecialOfferManagerImpl.instance.CheckValidOffers(activeSpecialOfferData);
                    if (offers != null && offers.Count > 0)
                    {
                        specialOfferController.gameObject.SetActive(true);
                        specialOfferController.SetData(offers, BSM.Placement.MainMenu);
                        specialOfferController.Init(true);
                    }
                    else
                    {
                        specialOfferController.gameObject.SetActive(false);
                    }
                }
                else
                {
                    specialOfferController.gameObject.SetActive(false);
                }
            }
        }

        private void ShopManagerImplOnOnPurchaseFinished(BSM.ShopManagerImpl.PurchaseFinishedState puchaseState)
        {
            // The pop-up closes whatever the purchase state holds; the reward pop-up appears only
            // when the store manager still has a pending product.
            Close(false);
            BSM.ProductData product = BSM.StoreManagerImpl.instance.PendingProductData;
            if (product != null)
            {
                BSM.MetaRewardResultData rewardData = new BSM.MetaRewardResultData(product);
                PopUpManagerImpl.instance.ShowPopUp(29, rewardData, false, false, true);
            }
        }
    }
}
