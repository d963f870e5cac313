/*
 * Drives the in-game HUD for infinite (daily challenge) mode and saga mode by overriding the
 * shared HUD base's hooks for setup, win, lose, continue and pop-up events. Both classes hide the
 * HUD with the out trigger when certain pop-ups show. Once such pop-ups close, they schedule
 * inDelayed unless the closed pop-up leads somewhere else. The base's isShowed and isRestarted
 * flags gate these transitions. A win starts a chain of pop-ups: the challenge reward, the next
 * streak or quitting in infinite mode, and the updated map in saga mode.
 */
using Priravex.Common.UI;
using UnityEngine;
using Priravex.BSM;
using TelleFen;
using System.Collections.Generic;

namespace Priravex.BSM.UI
{
    public class HUDInfiniteUIController : HUDUIController
    {
        public DailyChallengeLevelsCounterUIController levelsCounterController;

        /// <summary>
        /// Runs the base setup first, then turns on the pause button and power-up list. Each
        /// reference is skipped when it is unassigned.
        /// </summary>
        protected override void InitControllers()
        {
            base.InitControllers();
            if (levelsCounterController != null)
            {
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
            CancelAimTip();
            // A pending daily challenge reward takes priority over the normal win pop-up, and the
            // reward pop-up receives whether more streaks remain.
            if (PlayerManagerImpl.instance.hasPlayerDailyChallengeReward(PlayerManagerImpl.instance.currentPlayerId))
            {
                PopUpManagerImpl.instance.ShowPopUp(PopUpType.InfiniteChallengeReward, DailyChallengeManagerImpl.instance.thereAreMoreStreaks(), false, false, true);
            }
            else
            {
                PopUpManagerImpl.instance.ShowPopUp(PopUpType.InfiniteWinLevel, BlackboardImpl.instance.transientData.infinite.currentLevel, true, true, true);
            }
        }
        public override void Lose()
        {
            // Clears the show-next-level preference before leaving, then marks the scene change
            // before requesting the main menu.
            PlayerPrefs.SetInt("pref_show_next_level", 0);
            GameManagerImpl.instance.CurrentGameplayGameMode.SetChangingScene();
            GameManagerImpl.instance.CurrentGameplayGameMode.GoToMainMenu();
        }

        public override void ShowContinuePopUp()
        {
            ContinueVideoRewardData continueData = VideoRewardManagerImpl.instance.GetContinueVideoRewardData();
            // The video continue is offered only when the video reward manager allows it for this
            // data; otherwise the player gets a new-attempt pop-up.
            if (VideoRewardManagerImpl.instance.CanShowVideoReward(continueData))
            {
                PopUpManagerImpl.instance.ShowPopUp(PopUpType.InfiniteContinueVideo, continueData, true, false, true);
            }
            else
            {
                PopUpManagerImpl.instance.ShowPopUp(PopUpType.InfiniteNewAttempt, null, true, false, true);
            }
        }

        protected override void UIPopUpController_OnShowed(UIPopUpController uiPopUpcontroller)
        {
            // Any pop-up except PartyTime hides a visible HUD. Coroutines this component started,
            // such as an inDelayed call, are stopped first so they cannot run on behind the
            // pop-up.
            if (animator != null && isShowed && uiPopUpcontroller.popUpType != PopUpType.PartyTime)
            {
                StopAllCoroutines();
                isShowed = false;
                animator.SetTrigger(OutTrigger);
            }
        }

        protected override void UIPopUpController_OnClosed(UIPopUpController uiPopUpcontroller)
        {
            if (isShowed == false && isRestarted == false)
            {
                StopAllCoroutines();
                if (uiPopUpcontroller.popUpType == PopUpType.RewardCollectSimple)
                {
                    // Closing the streak reward (RewardCollectSimple, shown by the streak-completed
                    // pop-up) leads on to the next streak or to quitting, and the HUD stays hidden.
                    NextStepActions();
                }
                else if (uiPopUpcontroller.popUpType == PopUpType.PartyTime)
                {
                    // The show handler skips PartyTime. On close, PartyTime fires the out trigger
                    // and leaves the HUD hidden rather than scheduling inDelayed.
                    StopAllCoroutines();
                    isShowed = false;
                    animator.SetTrigger(OutTrigger);
                }
                else if (uiPopUpcontroller.popUpType != PopUpType.InfiniteWinLevel)
                {
                    // Any other pop-up except InfiniteWinLevel schedules inDelayed after 0.8
                    // seconds. Closing the win pop-up leaves the HUD hidden.
                    StartCoroutine(inDelayed(0.8f));
                }
            }
        }

        /// <summary>
        /// Chooses what follows a collected streak reward. If streaks remain, another
        /// InfiniteWinLevel pop-up is shown; otherwise the saved in-progress level markers are
        /// cleared and the quit pop-up is shown.
        /// </summary>
        protected void NextStepActions()
        {
            if (DailyChallengeManagerImpl.instance.thereAreMoreStreaks())
            {
                //Nueva racha
                PopUpManagerImpl.instance.ShowPopUp(PopUpType.InfiniteWinLevel, BlackboardImpl.instance.transientData.infinite.currentLevel, true, true, true);
            }
            else
            {
                PlayerPrefs.SetInt("LEVEL_IN_PROGRESS", 0);
                PlayerPrefs.SetString("START_LEVEL_TIME", string.Empty);
                PopUpManagerImpl.instance.ShowPopUp(PopUpType.InfiniteQuitGame);
            }
        }

    }

    public class HUDSagaUIController : HUDUIController
    {
        protected override void InitControllers()
        {
            base.InitControllers();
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
            CancelAimTip();
            string mapId = BlackboardImpl.instance.transientData.saga.selectedMapId;
            // The won level counts on the recipe's map before the map shows it.
            PlayerManagerImpl.instance.AddExtraMapLevelToCurrentPlayer(mapId, LevelManagerImpl.instance.GetCurrentLevelId(), true, true);
            // The map pop-up data is built from all levels of the selected map, the player's extra
            // levels read after the add above, and the selected recipe id.
            List<MapLevelData> mapLevels = MapManagerImpl.instance.GetAllMapLevels(mapId);
            PlayerExtraMapLevelsData extraMapLevels = PlayerManagerImpl.instance.GetCurrentPlayerExtraMapLevelsData(mapId);
            MetaMapUIController.MetaMapUIData metaMapUIData = new MetaMapUIController.MetaMapUIData(mapLevels, extraMapLevels, BlackboardImpl.instance.transientData.saga.selectedRecipeId, true, false);
            // A map with exactly one level uses its own pop-up type. For example, 1 level gives
            // SagaMapOneLevel and 5 levels give SagaMap.
            if (mapLevels.Count == 1)
            {
				PopUpManagerImpl.instance.ShowPopUp(PopUpType.SagaMapOneLevel, metaMapUIData, false, false, true);
			}
			else
			{
				PopUpManagerImpl.instance.ShowPopUp(PopUpType.SagaMap, metaMapUIData, false, false, true);
			}
        }

      protected override void UIPopUpController_OnShowed(UIPopUpController uiPopUpcontroller)
      {
          // Unlike infinite mode, only the listed pause, purchase, continue, store and lives
          // pop-ups hide the HUD; any other pop-up leaves it visible.
          if (animator != null && isShowed && uiPopUpcontroller.popUpType != PopUpType.PartyTime)
          {
              if (uiPopUpcontroller.popUpType == PopUpType.Pause || uiPopUpcontroller.popUpType == PopUpType.AddPowerUp || uiPopUpcontroller.popUpType == PopUpType.AddBooster ||
                  uiPopUpcontroller.popUpType == PopUpType.NotEnoughCoins || uiPopUpcontroller.popUpType == PopUpType.ThanksForPurchase || uiPopUpcontroller.popUpType == PopUpType.Continue ||
                  uiPopUpcontroller.popUpType == PopUpType.ContinueVideo || uiPopUpcontroller.popUpType == PopUpType.Store || uiPopUpcontroller.popUpType == PopUpType.FillLives || uiPopUpcontroller.popUpType == PopUpType.FillLivesVideo)
              {
                  StopAllCoroutines();
                  isShowed = false;
                  animator.SetTrigger(OutTrigger);
              }
          }
      }

        protected override void UIPopUpController_OnClosed(UIPopUpController uiPopUpcontroller)
        {
            if (isShowed == false && isRestarted == false)
            {
                StopAllCoroutines();
                if (uiPopUpcontroller.popUpType == PopUpType.PartyTime)
                {
                    StopAllCoroutines();
                    isShowed = false;
                    animator.SetTrigger(OutTrigger);
                }
                else if (uiPopUpcontroller.popUpType != PopUpType.SagaMap && uiPopUpcontroller.popUpType != PopUpType.SagaMapOneLevel && uiPopUpcontroller.popUpType != PopUpType.OpenReward
                         && uiPopUpcontroller.popUpType != PopUpType.SagaLevelInfo && uiPopUpcontroller.popUpType != PopUpType.SagaLevelInfoOfferAndVideo)
                {
                    // Closing the map, reward or saga level-info pop-ups keeps the HUD hidden. Any
                    // other pop-up schedules inDelayed after 0.8 seconds.
                    StartCoroutine(inDelayed(0.8f));
                }
            }
        }
    }
}
