/*
 * Offers a rewarded video on the level start screen and reports when it is collected. SetData
 * supplies the reward, Refresh writes its text, and ClaimReward hands the data to the video reward
 * manager. When that manager raises its completion event, the panel plays its out trigger, waits
 * half a second and raises OnVideoCollected.
 */
using System;
using System.Collections;
using TMPro;
using UnityEngine;
using Priravex.BSM;

namespace Priravex.Common.UI
{
    public class StartLevelVideoRewardUIController : UIController
    {
        /// <summary>
        /// Filled with an amount of 1 and the first booster's string form.
        /// </summary>
        protected const string REWARD_TEXT_FORMAT = "+{0} {1}";
        public const string OUT_TRIGGER = "out";
        public static event System.Action OnVideoCollected;
        public TextMeshProUGUI rewardText;
        public Animator animator;
        // Data
        protected StartLevelVideoRewardData _data;

        protected override void InitControllers()
        {
            base.InitControllers();

            Refresh();
        }

        protected override void InitActions(bool forceInit)
        {
            base.InitActions(forceInit);

            if (animator == null)
            {
                // Falls back to an Animator on the same GameObject when none was assigned.
                animator = GetComponent<Animator>();
            }
        }

        public override void Refresh()
        {
            base.Refresh();

            // Actualizamos el texto de recompensa.
            if (_data != null && rewardText != null)
            {
                rewardText.text = getRewardText();
            }
        }

        protected override void BindEvents()
        {
            base.BindEvents();

            VideoRewardManagerImpl.OnVideoRewardComplete += VideoRewardManager_OnVideoRewardComplete;
        }

        protected override void UnBindEvents()
        {
            base.UnBindEvents();

            VideoRewardManagerImpl.OnVideoRewardComplete -= VideoRewardManager_OnVideoRewardComplete;
        }

        protected string getRewardText()
        {
            if (_data != null && _data.boosters != null && _data.boosters.Count > 0)
            {
                return string.Format(REWARD_TEXT_FORMAT, 1, _data.boosters[0]);
            }
            // The text is empty when there is no data or no booster.
            return string.Empty;
        }



        public void SetData(StartLevelVideoRewardData data)
        {
            _data = data;
        }

        public void ClaimReward()
        {
            VideoRewardManagerImpl.instance.ShowLevelInfoVideoReward(_data);
        }

        // *** LISTENERS ***
        protected IEnumerator ClaimCoroutine(float skipTime)
        {
            if (animator != null) animator.SetTrigger(OUT_TRIGGER);
            yield return new WaitForSeconds(skipTime);

            // Raised only after the out animation has had skipTime seconds to play.
            if (OnVideoCollected != null)
            {
                OnVideoCollected();
            }
        }

        protected void VideoRewardManager_OnVideoRewardComplete(string videoRewardId)
        {
            // Any video reward completion starts the claim, whatever its id.
            StartCoroutine(ClaimCoroutine(0.5f));
        }

    }
}
