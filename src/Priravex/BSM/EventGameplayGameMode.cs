/*
 * Game mode for event levels. On a win it records event progression, moves the blackboard to the
 * event's next level and cleans the game controller. NextLevel blocks input, restarts the HUD and
 * sets isNextLevel, so the delayed level-info check does not show its popup again during the
 * transition. The HUD in/out animation check runs only on the first InitHUD. Only event level info
 * and event level win popups are remembered for showing again.
 */
using TelleFen;
using Priravex.Common.UI;
using UnityEngine;

namespace Priravex.BSM
{
    /// <summary>
    /// Alter parts of base gameplay gameMode to adapt to Events gameMode.
    /// </summary>
    public class EventGameplayGameMode : GameplayGameMode
    {
        /// <summary>
        /// Set by NextLevel and cleared at the end of WinActions; while it is true, CheckLevelInfo
        /// does not show the remembered popup again.
        /// </summary>
        protected bool isNextLevel;
        /// <summary>
        /// Makes the HUD in/out animation check run once per instance.
        /// </summary>
        protected bool firstTime = true;

        protected override void WinActions()
        {
            // Before this method children class actions

            //black smith user level progression is updated
            base.WinActions();

            // Progression for the current event id is recorded after the base win actions and
            // before the next level is chosen.
            Singleton<PlayerManagerImpl>.instance.AddCurrentPlayerCurrentEventProgression(Singleton<BlackboardImpl>.instance.transientData.events.currentEvent.id, true);

            // Must run before Clean, because EventGameController.Clean reads currentLevel and
            // lastLevel from the blackboard, which this call has just updated.
            SelectNextLevel();
            
            if (gameController != null)
            {
                gameController.Clean();
            }

            // After to be ready
            isNextLevel = false;
        }

        public override void NextLevel()
        {
            // Input is turned off before the HUD restart and the base transition.
            Contexts.sharedInstance.gameState.ChangeInputState(false);

            if (HUDUIController != null)
            {
                HUDUIController.Restart();
            }
            // Set before base.NextLevel, so the level-info check sees the transition as in
            // progress.
            isNextLevel = true;
            base.NextLevel();
        }

        public override void InitHUD()
        {
            CleanWinCondition();

            if (HUDUIController != null)
            {
                if (firstTime)
                {
                    HUDUIController.CheckInOutAnimation();
                    firstTime = false;
                }

                HUDUIController.Init(true);
            }
        }

        public override void QuitLevel()
        {
            GoToMainMenu();
            // The pref is set to 0 right after the main menu call.
            PlayerPrefs.SetInt("pref_show_next_level", 0);
        }

        protected virtual void SelectNextLevel()
        {
            //Get the next level for currentEvent
            var oldLevel = Singleton<BlackboardImpl>.instance.transientData.events.currentLevel;

            Singleton<BlackboardImpl>.instance.transientData.events.levelsPlayed.Add(oldLevel.id);

            var eventData = Singleton<BlackboardImpl>.instance.transientData.events.currentEvent;
            
            // The remote event manager picks the next level from the event data; the result may be
            // null.
            var nextLevel = Singleton<RemoteEventManagerImpl>.instance.GetEventNextLevelId(eventData);
            
            // currentLevel is overwritten even with null, while lastLevel always takes the
            // finished level's id.
            Singleton<BlackboardImpl>.instance.transientData.events.currentLevel = nextLevel;
            Singleton<BlackboardImpl>.instance.transientData.events.lastLevel = oldLevel.id;
            
            // The level manager's current level changes only when a next level exists.
            if (nextLevel != null)
            {
               Singleton<LevelManagerImpl>.instance.SetCurrentLevelJson(nextLevel);
            }
        }

        protected override void HandleOnPopUpShowed(UIPopUpController popUp)
        {
            if (popUp != null)
            {
                // Only these two popup types are remembered, along with which one it was.
                if (popUp.popUpType == PopUpType.EventLevelInfo || popUp.popUpType == PopUpType.EventLevelWin)
                {
                    levelInfoWasShowed = true;
                    levelInfoType = popUp.popUpType;
                }
            }
        }

        protected override System.Collections.IEnumerator CheckLevelInfo()
        {
            yield return new WaitForSeconds(1f);
            // After a 1 s wait, the remembered popup is shown again only if the popup queue is
            // empty and the player is neither quitting nor moving to the next level.
            if (Singleton<PopUpManagerImpl>.instance.isQueueEmpty() && levelInfoWasShowed && !isQuitingLevel && !isNextLevel)
            {
                Singleton<PopUpManagerImpl>.instance.ShowPopUp((int)levelInfoType, null, false, false, false);
            }
        }
    }
}
