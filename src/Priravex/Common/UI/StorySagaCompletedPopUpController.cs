/*
 * Story pop-up for the end of a saga. ShowHomeButton plays a text-change animation, animates in
 * the current step's text and reveals the home button. GoHome hides the button and the bottom
 * layout, asks the current meta game mode for its home panel, and after delayToShowLevelInfo
 * seconds opens the level-info pop-up for the player's current level. Each method reads the step
 * at the current index and then advances it, so they must run in that order.
 */
using Priravex.BSM;
using System.Collections;
using UnityEngine;

namespace Priravex.Common.UI
{
    public class StorySagaCompletedPopUpController : StoryUIPopUpController
    {
        public GameObject homeButton;
        public GameObject backGround;
        public GameObject bottomCharacter;
        public GameObject contentBottom;

        /// <summary>
        /// Seconds between GoHome and the level-info pop-up; default 1.
        /// </summary>
        public float delayToShowLevelInfo = 1;

        private static readonly string OUT_TRIGER = "out";
        private static readonly string BOTTOM_IN_TRIGER = "bottom_in";
        private static readonly string BOTTOM_OUT_TRIGER = "bottom_out";
        private static readonly string IN_TRIGER = "in";
        private static readonly string BOTTON_CHANGE_TEXT = "bottom_changetext";

        #region Lifecycle
        protected override void ShowActions()
        {
            PlayShowSoundFx(false);
            base.ShowActions();
        }
        #endregion


        #region Open 2 character steps
        public void ShowHomeButton()
        {
            _currentStep = _data.steps[_currentStepIndex];

            animator.SetTrigger(BOTTON_CHANGE_TEXT);

            if (tutorialText != null)
            {
                StartCoroutine(ChangeTextCoroutine(_currentStep.text, tutorialText));
            }

            if (homeButton != null)
            {
                homeButton.SetActive(true);
            }

            _currentStepIndex = _currentStepIndex + 1;
        }

        public void GoHome()
        {
            _currentStep = _data.steps[_currentStepIndex];

            animator.SetTrigger(BOTTOM_OUT_TRIGER);

            if (homeButton != null)
            {
                homeButton.SetActive(false);
            }

            if(bottomCharacter != null)
            {
                bottomCharacter.SetActive(false);
            }

            if(backGround != null)
            {
                backGround.SetActive(false);
            }

            if(contentBottom != null)
            {
                contentBottom.SetActive(false);
            }

            Singleton<MetaGameManagerImpl>.instance.CurrentMetaGameGameMode.ShowHomePanel();

            // Started before the index advance; the coroutine does not read the step, so that
            // order does not affect it.
            StartCoroutine(OpenLevelInfoCoroutine());

            _currentStepIndex = _currentStepIndex + 1;
        }

        private IEnumerator OpenLevelInfoCoroutine()
        {
            yield return new WaitForSeconds(delayToShowLevelInfo);

            // The level id is read after the delay, so it reflects the player's level at that
            // moment rather than when GoHome ran.
            string levelId = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerCurrentLevelId();
            LevelInfoUIPopUpController.LevelInfoPopUpData data = new LevelInfoUIPopUpController.LevelInfoPopUpData(levelId, null, false, false, string.Empty);
            Singleton<PopUpManagerImpl>.instance.ShowPopUp(UIPopUpType.LEVEL_INFO_POPUP, data, false, false, true);
        }
        #endregion

        public override void Close(bool clearQueue = false)
        {
            PlayCloseSoundFx();
            base.Close(clearQueue);
        }

    }
}
