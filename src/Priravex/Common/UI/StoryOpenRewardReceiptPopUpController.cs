/*
 * Story pop-up that hands out a tutorial star reward. ActivateRewardButton advances the story and
 * reveals the open button; OpenReward then hides the story layout and applies a Star meta reward
 * of type Tutorial. If that yields a product, it shows the product-collected pop-up, applies the
 * linked reward data, tracks the collection, writes a player preference and closes the story
 * panel.
 */
using UnityEngine;
using Priravex.BSM;
using System;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Priravex.Common.UI
{
    public class StoryOpenRewardReceiptPopUpController : StoryUIPopUpController
    {
        /// <summary>
        /// Player-preference key written by the reward coroutine.
        /// </summary>
        public const string PREF_STAR_REWARD_ALREADY_SOWED = "star_reward_already_showed";

        public GameObject storyContent;

        public GameObject openButton;
        public GameObject backGround;
        public GameObject character;

        public static event Action OnStoryRewardOpenCompleted;

        #region Ready to apply reward
        public void ActivateRewardButton()
        {
            NextStep();
            _currentStepIndex = _currentStepIndex + 1;
            openButton.SetActive(true);
        }

        public void OpenReward()
        {
          
            StartCoroutine(HideAndOpenRewardCoroutine());
        }
        #endregion

        #region Coroutine
        private IEnumerator HideAndOpenRewardCoroutine()
        {
            // These four objects are used without null checks, so each must be assigned for the
            // coroutine to run.
            storyContent.SetActive(false);
            openButton.SetActive(false);
            backGround.SetActive(false);
            character.SetActive(false);

            //Apply and show reward.
            MetaRewardResultData rewardResult = Singleton<MetaRewardManagerImpl>.instance.ApplyMetaReward(MetaRewardSystem.Star, 0, MetaRewardType.Tutorial);

            // With no result or no product, the layout stays hidden and the story panel is not
            // closed.
            if (rewardResult != null && rewardResult.product != null)
            {
                Singleton<PopUpManagerImpl>.instance.ShowPopUp(UIPopUpType.PRODUCT_COLLECTED_POPUP, rewardResult, false, false, true);

                //Apply reward
                ProductRewardData prd = Singleton<DataManagerImpl>.instance.GetProductRewardData(rewardResult.rewardId);

                Singleton<RewardManagerImpl>.instance.ApplyReward(prd, false);

                //Track
                Singleton<AnalyticsManagerImpl>.instance.TrackRewardCollected(rewardResult, "StarReward");

                PlayerPrefs.SetInt(PREF_STAR_REWARD_ALREADY_SOWED, 0);

                CloseStoryPanel(true, false);
            }

            // The single yield only makes this a coroutine; all its work runs in the first frame.
            yield return null;
        }
        #endregion
    }
}
