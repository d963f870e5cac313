/*
 * Story pop-up that guides the player to the missions screen. ActivateMissionsButton advances a
 * step and shows the missions button. OpenMissionPopUp captures the current step, advances the
 * index and, after a 0.6-second out animation, opens the missions pop-up and finishes the story.
 * ActivateBottom swaps the background, main and claim content for a bottom panel whose text is
 * looked up from the step's localization key. Final marks the game-state phase as finished, tracks
 * an FTUE close by story id and closes without clearing the queue.
 */
using Priravex.BSM;
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Priravex.Common.UI
{
    public class StoryMissionsPopUpController : StoryUIPopUpController
    {
        public GameObject backGround;

        public GameObject topCharacter;
        public GameObject missionsButton;
        public GameObject mainContent;

        public GameObject bottomContent;
        public TMPro.TextMeshProUGUI bottonText;

        public GameObject claimContent;

        /// <summary>
        /// Seconds the post-reward path of OpenMissionCoroutine waits before showing the bottom
        /// panel; default 3.
        /// </summary>
        public float waitForRewardToApply = 3;

        #region Lifecycle
        protected override void OnEnable()
        {
          
            base.OnEnable();
        }

        protected override void OnDisable()
        {
            
            base.OnDisable();
        }
        
        protected override void ShowActions()
        {
            PlayShowSoundFx(false);
            base.ShowActions();
        }
        #endregion


        #region Open 2 character steps
        public void ActivateMissionsButton()
        {
            NextStep();

            if (missionsButton != null)
            {
                missionsButton.SetActive(true);
            }
        }

        public void OpenMissionPopUp()
        {
            _currentStep = _data.steps[_currentStepIndex];

            StartCoroutine(OpenMissionPopUpCoroutine());

            // Advanced before the coroutine's 0.6-second wait ends, so anything reading the index
            // after that wait sees the next step.
            _currentStepIndex = _currentStepIndex + 1;
        }

        public void ActivateBottom()
        {

            _currentStep = _data.steps[_currentStepIndex];

            if (backGround != null)
            {
                backGround.SetActive(false);
            }

            if (mainContent != null)
            {
                mainContent.SetActive(false);
            }

            if (claimContent != null)
            {
                claimContent.SetActive(false);
            }

            if (bottomContent != null)
            {

                bottomContent.SetActive(true);
            }

            // Unity's object-to-bool conversion is false when the text component is unassigned or
            // destroyed, so the lookup runs only for a live component.
            if (bottonText)
            {
                bottonText.text = Singleton<LocalizationManagerImpl>.instance.GetTextValueByKey(_currentStep.text);
            }
        }

        #endregion

        #region After bottom panel appear
        public void Final()
        {
            var popUpstate = Contexts.sharedInstance.gameState.currentPhase.entity;
            popUpstate.isFinishShowStoryPhase = true;
            Singleton<AnalyticsManagerImpl>.instance.TrackFTUEInteraction("StoryClose_" + _data.id);
            Close();
        }
        #endregion

        #region Coroutines
        private IEnumerator OpenMissionPopUpCoroutine()
        {
            animator.SetTrigger("out");
            yield return new WaitForSeconds(0.6f);
            // Passes false as the pop-up data, then calls Final in the same frame, so the story
            // closes right after the missions pop-up is requested.
            Singleton<PopUpManagerImpl>.instance.ShowPopUp(UIPopUpType.MISSIONS_POPUP, false, true, true, true);
            Final();
        }

        /// <summary>
        /// Disables UI input while waiting. With isPostReward true it waits waitForRewardToApply
        /// seconds and shows the bottom text first, and the missions pop-up gets false; with
        /// isPostReward false only the 0.1-second wait runs and the pop-up gets true.
        /// </summary>
        private IEnumerator OpenMissionCoroutine(bool isPostReward)
        {
            EventSystem ev = EventSystem.current;
            ev.enabled = false;

            if (isPostReward)
            {
                yield return new WaitForSeconds(waitForRewardToApply);

                if (bottomContent != null)
                {
                    bottomContent.SetActive(true);
                }

                if (bottonText)
                {
                    bottonText.text = Singleton<LocalizationManagerImpl>.instance.GetTextValueByKey(_currentStep.text);
                }
            }
            yield return new WaitForSeconds(0.1f);
            
            ev.enabled = true;

            Singleton<PopUpManagerImpl>.instance.ShowPopUp(UIPopUpType.MISSIONS_POPUP, !isPostReward, true, true, true);
        }
        #endregion

        public override void Close(bool clearQueue = false)
        {
            PlayCloseSoundFx();
            base.Close(clearQueue);
        }

    }
}
