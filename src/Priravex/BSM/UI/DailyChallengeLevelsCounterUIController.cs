/*
 * Shows the daily challenge streak progress. An animator trigger picks the bar layout from the
 * streak's level count, and each level slot is set from the player's completed streak levels. With
 * useAnimations on, enabling the object first shows the newest completed level as still available.
 * After timeToPlayAnimation seconds, it fires a completed trigger for that level.
 */
using Priravex.BSM;
using Priravex.Common.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Priravex.BSM.UI
{
    public class DailyChallengeLevelsCounterUIController : UIController
    {
        public Animator animator;
        public bool useAnimations = false;
        public List<DailyChallengeLevelStateUIController> states;

        public float timeToPlayAnimation = 0.8f;

        #region UIController Overrides
        protected override void OnEnable()
        {
            base.OnEnable();

            if (useAnimations)
            {
                PlayerDailyChallenge playerChallenge = PlayerManagerImpl.instance.GetCurrentPlayerDailyChallengeData();

                if (playerChallenge != null)
                {
                    StartCoroutine(showCompletedCoroutine(playerChallenge.currentStreakLevels));
                }
            }

            fillBar();
        }

        protected override void InitControllers()
        {
            base.InitControllers();

            Refresh();
        }

        public override void Refresh()
        {
            base.Refresh();

            fillBar();
        }
        #endregion

        protected void fillBar()
        {
            // Nothing is updated, level slots included, unless the animator exists and is enabled.
            if (animator != null && animator.enabled)
            {
                PlayerDailyChallenge playerChallenge = PlayerManagerImpl.instance.GetCurrentPlayerDailyChallengeData();

                if (playerChallenge != null)
                {
                    DailyChallengeStreakData streakData = DailyChallengeManagerImpl.instance.GetStreakData(playerChallenge.currentDailyChallengeConfigId, playerChallenge.currentStreakIndex);

                    if (streakData != null)
                    {
                        // The trigger name is the streak's levelsAmount written as text, so the
                        // animator needs a trigger for each level count in use.
                        animator.SetTrigger(streakData.levelsAmount.ToString());

                        if (states != null && states.Count > 0)
                        {
                            foreach (DailyChallengeLevelStateUIController state in states)
                            {
                                if (state != null)
                                {
                                    // With animations on, slots are set one level behind so the
                                    // coroutine can play the last completion. With 3 levels done,
                                    // the slots get 2, which leaves slot 2 available until
                                    // completed3 fires. A count of 0 is passed unchanged.
                                    state.SetState(useAnimations && playerChallenge.currentStreakLevels > 0 ? playerChallenge.currentStreakLevels - 1 : playerChallenge.currentStreakLevels);
                                }
                            }
                        }
                    }
                }
            }
        }

        protected IEnumerator showCompletedCoroutine(int levelsCompleted)
        {
            yield return new WaitForSeconds(timeToPlayAnimation);

            animator.SetTrigger("completed" + levelsCompleted);
        }
    }
}
