/*
 * HUD for event levels. It adds an event level counter and always shows the pause button and the
 * power-up list. A win opens a daily-challenge popup chosen by the player's streak, and a loss
 * goes straight to the main menu. The HUD slides out when certain popups open and slides back in
 * after most popups close, and continuing uses the event-specific popup.
 */
using UnityEngine;
using TelleFen;
using Priravex.Common.UI;

namespace Priravex.BSM.UI
{
    public class HUDEventUIController : HUDUIController
    {
        public EventLevelsCounterUIController levelsCounterController;

        protected override void InitControllers()
        {
            base.InitControllers();

            if (levelsCounterController != null)
            {
                // The counter is bound to the current event's id from the blackboard.
                levelsCounterController.SetData(Singleton<BlackboardImpl>.instance.transientData.events.currentEvent.id);
                levelsCounterController.Init(true);
            }

            if (pauseButton != null)
            {
                pauseButton.gameObject.SetActive(true);
            }

            if (powerUpListUIController != null)
            {
                powerUpListUIController.gameObject.SetActive(true);
            }
        }

        public override void Win()
        {
            // Any pending aim tip is cancelled before the win popups.
            CancelAimTip();
            var currentEvent = Singleton<BlackboardImpl>.instance.transientData.events.currentEvent;
            if (currentEvent != null)
            {
                var playerEventData = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerEvent(currentEvent.id);

                if (playerEventData != null)
                {
                    var eventDailyChallenge = Singleton<DailyChallengeManagerImpl>.instance.GetDailyChallengeConfigDataById(currentEvent.dailyChallengeId);

                    var playerLevelStreaks = playerEventData.currentStreakLevels;
                    // Only the first streak entry is compared: with 3 levels needed, a streak of 3
                    // shows the daily challenge popup and a streak of 2 shows the more-streak
                    // popup.
                    var streakNecessaryLevels = eventDailyChallenge.streaks[0].levelsAmount;

                    if (playerLevelStreaks >= streakNecessaryLevels)
                    {
                        Singleton<PopUpManagerImpl>.instance.ShowPopUp((int)PopUpType.DailyChallengeUIController, false, false, false, true);
                    }
                    else
                    {
                        Singleton<PopUpManagerImpl>.instance.ShowPopUp((int)PopUpType.DailyChallengeMoreStreak, null, true, true, true);
                    }
                }
            }
        }

        public override void Lose()
        {
            // Set to 0, as the event game mode's QuitLevel also does, before going to the main
            // menu.
            PlayerPrefs.SetInt("pref_show_next_level", 0);
            Singleton<GameManagerImpl>.instance.CurrentGameplayGameMode.GoToMainMenu();
        }

        public override void ShowContinuePopUp()
        {
            Singleton<PopUpManagerImpl>.instance.ShowPopUp((int)PopUpType.ContinueEvent, null, true, false, true);
        }

        protected override void UIPopUpController_OnShowed(UIPopUpController uiPopUpcontroller)
        {
            // PartyTime never hides the HUD here; it is handled when the popup closes instead.
            if (animator != null && isShowed && uiPopUpcontroller.popUpType != PopUpType.PartyTime)
            {
                if (uiPopUpcontroller.popUpType == PopUpType.Pause
                    || uiPopUpcontroller.popUpType == PopUpType.AddPowerUp 
                    || uiPopUpcontroller.popUpType == PopUpType.AddBooster
                    || uiPopUpcontroller.popUpType == PopUpType.NotEnoughCoins
                    || uiPopUpcontroller.popUpType == PopUpType.ThanksForPurchase
                    || uiPopUpcontroller.popUpType == PopUpType.Continue
                    || uiPopUpcontroller.popUpType == PopUpType.ContinueVideo
                    || uiPopUpcontroller.popUpType == PopUpType.Store
                    || uiPopUpcontroller.popUpType == PopUpType.FillLives
                    || uiPopUpcontroller.popUpType == PopUpType.FillLivesVideo
                    || uiPopUpcontroller.popUpType == PopUpType.EventLevelWin)
                {
                    // Pending coroutines, such as a delayed slide-in, are stopped before the HUD
                    // hides.
                    StopAllCoroutines();
                    isShowed = false;
                    animator.SetTrigger(OutTrigger);
                }
            }
        }

        /// <summary>
        /// Event triggered back when a popUp is closed
        /// </summary>
        /// <param name="uiPopUpcontroller"></param>
        protected override void UIPopUpController_OnClosed(UIPopUpController uiPopUpcontroller)
        {
            // Reacts only while the HUD is hidden and not restarted.
            if (!isShowed && !isRestarted)
            {
                StopAllCoroutines();
                
                // Closing PartyTime plays the out trigger again instead of bringing the HUD back.
                if (uiPopUpcontroller.popUpType == PopUpType.PartyTime)
                {
                    StopAllCoroutines();
                    isShowed = false;
                    animator.SetTrigger(OutTrigger);
                }
                else if (uiPopUpcontroller.popUpType != PopUpType.EventLevelWin)
                {
                    // Any other popup except EventLevelWin brings the HUD back after 0.8 s; after
                    // the win popup it stays hidden.
                    StartCoroutine(inDelayed(0.8f));
                }
            }
        }

        /// <summary>
        /// Shows the more-streak popup while the daily challenge manager reports further streaks,
        /// and the daily challenge popup otherwise.
        /// </summary>
        protected void NextStepActions()
        {
            if (Singleton<DailyChallengeManagerImpl>.instance.thereAreMoreStreaks())
            {
                Singleton<PopUpManagerImpl>.instance.ShowPopUp((int)PopUpType.DailyChallengeMoreStreak, null, true, true, true);
            }
            else
            {
                Singleton<PopUpManagerImpl>.instance.ShowPopUp((int)PopUpType.DailyChallenge, null, false, false, false);
            }
        }
    }
}
