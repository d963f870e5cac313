/*
 * Story pop-up for the challenge tutorial: one step advances and reveals the challenge button; the
 * next advances, hides the button again and asks the current meta game mode to show its challenge
 * panel. Final marks the current game-state phase entity as having finished its story phase,
 * records an FTUE close event keyed by the story data id, and closes.
 */
using Priravex.BSM;
using UnityEngine;

namespace Priravex.Common.UI
{
    public class StoryChallengeUIPopUpController : StoryUIPopUpController
    {
        public GameObject challengeButton;
        public GameObject mainContent;
        #region Lifecycle
        protected override void ShowActions()
        {
            PlayShowSoundFx(false);
            base.ShowActions();
        }
        #endregion


        #region Open 2 character steps
        public void ActivateChallengeButton()
        {
            NextStep();

            if (challengeButton != null)
            {
                challengeButton.SetActive(true);
            }
        }

        public void OpenChallengePopUp()
        {
            NextStep();

            if (challengeButton != null)
            {
                challengeButton.SetActive(false);
            }

            Singleton<MetaGameManagerImpl>.instance.CurrentMetaGameGameMode.ShowChallengePanel();
        }
        #endregion

        #region After bottom panel appear
        public void Final()
        {
            var popUpstate = Contexts.sharedInstance.gameState.currentPhase.entity;
            popUpstate.isFinishShowStoryPhase = true;
            Singleton<AnalyticsManagerImpl>.instance.TrackFTUEInteraction("StoryClose_" + _data.id);
            // Closes with clearQueue true, unlike the missions story's Final, which keeps the
            // queue.
            Close(true);
        }
        #endregion

        public override void Close(bool clearQueue = false)
        {
            PlayCloseSoundFx();
            base.Close(clearQueue);
        }

    }
}
