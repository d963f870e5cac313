/*
 * Shows a rating prompt whose star choice sends the player either to a comments popup or to the
 * platform's store page. ShowActions builds the store URL, so GoToStore can only open a page after
 * the popup has been shown. Going to the store also passes false to the player's asked-for-rate
 * setter, grants the reward product found under rewardId when the data has one, and queues a
 * confirmation popup. Cancel passes true to the same setter, and Later only closes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Priravex.BSM;

namespace Priravex.Common.UI
{
    public class RateAppUIPopUpController : UIPopUpController
    {
        private const string rewardId = "pr_rateApp";

        private const string AndroidRatingURI = "http://play.google.com/store/apps/details?id={0}";

        private const string iOSRatingURI = "https://itunes.apple.com/app/id{0}";

        /// <summary>
        /// Ratings below this value go to the comments popup instead of the store: 3 stars calls
        /// SendEmail, while 4 or 5 call GoToStore.
        /// </summary>
        private const int minStarsAllowed = 4;

        public string iOSAppID = "YOUR_IOS_APP_ID";

        public List<GameObject> startButtons;

        private string url;

        public override void Close(bool clearQueue = false)
        {
            PlayCloseSoundFx();
            base.Close(clearQueue);
        }

        protected override void ShowActions()
        {
            PlayShowSoundFx();
            base.ShowActions();

            // The iOS store URL is built on iOS devices and the Android store URL on every other
            // platform.
            url = Application.platform == RuntimePlatform.IPhonePlayer
                ? iOSRatingURI.Replace("{0}", iOSAppID)
                : AndroidRatingURI.Replace("{0}", Application.identifier);
        }

        protected override void setData(object data)
        {
        }

        protected override void CloseActions()
        {
            base.CloseActions();
        }

        /// <summary>
        /// The chosen stars are lit first, then the rating is routed by minStarsAllowed; both
        /// branches end by closing this popup.
        /// </summary>
        public void Rate(int stars)
        {
            ActivateStars(stars);

            if (stars < minStarsAllowed)
            {
                SendEmail(stars);
            }
            else
            {
                GoToStore(stars);
            }
        }

        public void GoToStore(int stars)
        {
            AnalyticsManagerImpl.instance.TrackRateApp("No comment", stars);
            // url stays null until ShowActions has run, and in that case only a warning is logged.
            if (!string.IsNullOrEmpty(url))
            {
                Application.OpenURL(url);
            }
            else
            {
                Debug.LogWarning("Unable to open URL, invalid OS");
            }

            PlayerManagerImpl.instance.SetCurrentPlayerAskedForRate(false);
            ProductData productData = DataManagerImpl.instance.GetProductData(rewardId);
            // The reward is applied and the confirmation popup queued only when product data
            // exists for rewardId; Close runs either way.
            if (productData != null)
            {
                ProductRewardData productRewardData = DataManagerImpl.instance.GetProductRewardData(productData.id);
                if (productRewardData != null)
                {
                    RewardManagerImpl.instance.ApplyReward(productRewardData, true);
                }

                MetaRewardResultData data = new MetaRewardResultData(productData);
                PopUpManagerImpl.instance.ShowPopUp((int)UIPopUpType.RATE_APP_CONFIRMATION, data, false, false, true);
            }
            Close();
        }

        public void ActivateStars(int amount)
        {
            // Activates the first amount entries of startButtons, and only when the list holds at
            // least that many. For example, amount 3 with five buttons activates indexes 0 to 2,
            // while amount 6 with five buttons changes nothing.
            if (startButtons != null && startButtons.Count >= amount)
            {
                foreach (GameObject go in startButtons)
                {
                    if (startButtons.IndexOf(go) < amount)
                    {
                        go.SetActive(true);
                    }
                }
            } 
        }

        public void SendEmail(int stars)
        {
            // The star count is the popup data, so the comments popup receives the rating.
            PopUpManagerImpl.instance.ShowPopUp((int)UIPopUpType.COMMENTS, stars, true, true, false);
            Close();
        }

        public void Cancel()
        {
            PlayerManagerImpl.instance.SetCurrentPlayerAskedForRate(true);
            Close();
        }

        public void Later()
        {
            Close();
        }
    }
}
