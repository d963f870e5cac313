/*
 * Drives the play buttons of the daily challenge. It reads the player's current challenge and the
 * price of the next attempt, then shows the free, video or coin button that matches the price
 * type. It raises OnPlaySelected once the attempt is paid for. LoadData caches the challenge and
 * the video reward data, and InitControllers then calls Refresh, so both must be loaded first.
 * Free and coin plays raise the event at once. A video play raises it only later, when the video
 * reward manager reports that the cached video has completed. Any play with zero lives opens a
 * lives pop-up instead.
 */
using System;
using Priravex.BSM;
using Priravex.Common.UI;
using TMPro;
using UnityEngine;

namespace Priravex.BSM.UI
{
    public class DailyChallengeButtonUIController : UIController
    {
        /// <summary>
        /// Static and shared by all instances; this class raises it through NotifyPlay.
        /// </summary>
        public static Action OnPlaySelected;

        public GameObject freePlayButton;
        
        public GameObject videoPlayButton;
        /// <summary>
        /// Cached in LoadData. OnVideoRewardComplete compares its id with each completed video, so
        /// while it is null no video play is confirmed.
        /// </summary>
        protected VideoRewardData videoPlay;
        
        public GameObject payPlayButton;
        public TextMeshProUGUI payText;

        protected PlayerDailyChallenge playerChallenge;

        #region Init
        protected override void BindEvents()
        {
            VideoRewardManagerImpl.OnVideoRewardComplete += OnVideoRewardComplete;
        }

        protected override void UnBindEvents()
        {
            VideoRewardManagerImpl.OnVideoRewardComplete -= OnVideoRewardComplete;
        }

        protected override void LoadData()
        {
            base.LoadData();

            videoPlay = VideoRewardManagerImpl.instance.GetInfiniteModeVideoRewardData();
            playerChallenge = PlayerManagerImpl.instance.GetCurrentPlayerDailyChallengeData();
        }

        protected override void InitControllers()
        {
            base.InitControllers();

            Refresh();
        }

        public override void Refresh()
        {
            base.Refresh();

            if (playerChallenge != null)
            {
                showPlayButton();
            }
        }

        protected void showPlayButton()
        {
            // The price depends on how many times the challenge has been played, so a Refresh
            // after a play can switch the button shown. If no price config is found, the buttons
            // keep whatever state they had.
            DailyChallengePriceConfigData priceConfig = DailyChallengeManagerImpl.instance.GetPriceConfigData(playerChallenge.currentDailyChallengeConfigId, playerChallenge.timesPlayed);

            if (priceConfig != null)
            {
                if (payPlayButton != null)
                {
                    payPlayButton.SetActive(priceConfig.priceType == DailyChallengePriceType.SoftCoins);
                }

                if(payText != null)
                {
                    // The amount is written even when the coin button is hidden.
                    payText.text = priceConfig.amount.ToString();
                }

                if (freePlayButton != null)
                {
                    freePlayButton.SetActive(priceConfig.priceType == DailyChallengePriceType.Free);
                }

                if (videoPlayButton != null)
                {
                    videoPlayButton.SetActive(priceConfig.priceType == DailyChallengePriceType.Video);
                }
            }
        }
        #endregion

        #region Button Callbacks
        public void FreePlay()
        {
            // A free play only requires lives above zero; no lives or coins are taken here.
            if (PlayerManagerImpl.instance.GetCurrentPlayerState().lives > 0)
            {
                NotifyPlay();
            }
            else
            {
                ShowAddLivesPopUp();
            }
        }

        public void VideoPlay()
        {
            if (PlayerManagerImpl.instance.GetCurrentPlayerState().lives > 0)
            {
                if (videoPlay != null)
                {
                    // Nothing else happens here; the play is confirmed later in
                    // OnVideoRewardComplete, when this video's id comes back.
                    VideoRewardManagerImpl.instance.ShowInfiniteVideoRewrd(videoPlay);
                }
            }
            else
            {
                ShowAddLivesPopUp();
            }
        }

        public void PayPlay()
        {
            // Looked up again rather than cached, so the charge matches the current timesPlayed.
            // With 250 coins and a price of 100, the balance drops to 150 and the play is raised.
            DailyChallengePriceConfigData priceConfig = DailyChallengeManagerImpl.instance.GetPriceConfigData(playerChallenge.currentDailyChallengeConfigId, playerChallenge.timesPlayed);

            if (priceConfig != null)
            {
                if (PlayerManagerImpl.instance.GetCurrentPlayerState().lives > 0)
                {
                    // A balance equal to the price is enough, e.g.
                    // 100 coins can pay a price of 100.
                    if (PlayerManagerImpl.instance.GetCurrentPlayerEconomy().softCoins >= priceConfig.amount)
                    {
                        // Coins are removed by adding the negated price.
                        PlayerManagerImpl.instance.AddMoneyToCurrentPlayer(-priceConfig.amount);

                        NotifyPlay();
                    }
                    else
                    {
                        // The current pop-up is closed before the not-enough-coins pop-up opens.
                        ClosePopUp();
                        PopUpManagerImpl.instance.ShowPopUp(PopUpPrefabsEnum.NotSoftCoins);
                    }
                }
                else
                {
                    ShowAddLivesPopUp();
                }
            }
        }

        protected void ShowAddLivesPopUp()
        {
            ClosePopUp();

            // The new pop-up is told whether it was opened from another pop-up and of which type.
            // If no pop-up is found, the type falls back to InfiniteLevelInfo.
            UIPopUpController currentPopUpController = gameObject.GetComponentInHierarchy<UIPopUpController>(false, true);

            FillLivesVideoRewardData fillLivesVideo = VideoRewardManagerImpl.instance.GetFillLivesVideoRewardData();

            // FillLives is offered with its video only when that video reward can be shown;
            // otherwise NotLives opens with no video data.
            if (VideoRewardManagerImpl.instance.CanShowVideoReward(fillLivesVideo))
            {
                PopUpManagerImpl.instance.ShowPopUp(PopUpPrefabsEnum.FillLives, new FillLivesUIPopUpController.FillLivesUIPopUpData(fillLivesVideo, currentPopUpController != null, currentPopUpController != null ? currentPopUpController.popUpType : PopUpType.InfiniteLevelInfo));
            }
            else
            {
                PopUpManagerImpl.instance.ShowPopUp(PopUpPrefabsEnum.NotLives, new FillLivesUIPopUpController.FillLivesUIPopUpData(null, currentPopUpController, currentPopUpController != null ? currentPopUpController.popUpType : PopUpType.InfiniteLevelInfo));
            }
        }
        #endregion

        #region Callbacks
        protected void NotifyPlay()
        {
            if (OnPlaySelected != null)
            {
                OnPlaySelected();
            }
        }

        protected void ClosePopUp()
        {
            // Closes the nearest UIPopUpController, found with the same GetComponentInHierarchy
            // arguments that ShowAddLivesPopUp uses.
            gameObject.GetComponentInHierarchy<UIPopUpController>(false, true).Close();
        }

        protected void OnVideoRewardComplete(string videoId)
        {
            // Matches only when the completed id is exactly this video's id.
            if (!string.IsNullOrEmpty(videoId) && videoPlay != null && videoPlay.id == videoId)
            {
                NotifyPlay();
            }
        }
        #endregion
    }
}
