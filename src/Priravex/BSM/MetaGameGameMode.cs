/*
 * Runs the main-menu scene by overriding the GameMode hooks: LoadControllers finds or creates a
 * MetaGameController, InitControllers initializes the singleton managers and then the controller,
 * and StartActions and FinishActions start and finish the controller's ECS systems. Moves to
 * gameplay scenes go through the controller's SwitchScene, with IsChangingScene as a one-shot gate
 * on most routes. Menu panels are hidden and restored in response to static popup and recipe-book
 * events subscribed in BindEvents. PlayerPrefs keys carry a first-time flag and a marker for a
 * level left unfinished, which CheckLevelFinished settles whenever the home menu is shown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Priravex.BSM.UI;
using Priravex.Common;
using UnityEngine;
using Priravex.Common.UI;
using Debug = Priravex.Debug;
using TelleFen;

namespace Priravex.BSM
{
    public class MetaGameGameMode : GameMode
    {
        /// <summary>
        /// Read by mustShowLevelInfo; any stored value other than 0 enables it.
        /// </summary>
        public const string PREF_SHOW_NEXT_LEVEL = "pref_show_next_level";
        public const string PREF_POWER_SAVE_MODE = "pref_power_save_mode";

        /// <summary>
        /// Left unassigned in the scene, it is filled in by LoadControllers.
        /// </summary>
        public MetaGameController metaGameController;
        public HomeUIController mainMenuController;
        public MainMenuTopUIController mainMenuTopController;
        public MainMenuButtonsUIController mainMenuButtonsUiController;
        public AvatarUIController character;

        /// <summary>
        /// Level ids for which IsLevelToShowRate returns true.
        /// </summary>
        [EnumType(typeof(LevelData), false)]
        public List<string> levelsToRateApp;

        /// <summary>
        /// Seconds the level-info and full-lives coroutines wait before acting.
        /// </summary>
        public float autoShowLevelInfoDelay = 2;

        //UI Variables
        protected bool canShowRateApp = true;

        /// <summary>
        /// Each subscription here has a matching removal in UnBindEvents; the events are static, so
        /// a handler left subscribed keeps this object reachable after it is destroyed.
        /// </summary>
        protected override void BindEvents()
        {
            base.BindEvents();

            MetaMapUIController.OnCloseMap += MetaMapUIController_OnCloseMap;

            RecipeBookUIPopUpController.OnRecipeBookClosed += RecipeBookUiPopUpControllerOnRecipeBookClosed;

            UIPopUpController.OnShowed += UiPopUpControllerOnShowed;

            UIPopUpController.OnClosed += UiPopUpControllerOnClosed;
        }


        protected override void UnBindEvents()
        {
            base.UnBindEvents();

            MetaMapUIController.OnCloseMap -= MetaMapUIController_OnCloseMap;

            RecipeBookUIPopUpController.OnRecipeBookClosed -= RecipeBookUiPopUpControllerOnRecipeBookClosed;

            UIPopUpController.OnShowed -= UiPopUpControllerOnShowed;

            UIPopUpController.OnClosed -= UiPopUpControllerOnClosed;
        }

        public void Start()
        {
            StartGameMode();
        }

        #region Setup
        /// <summary>
        /// Lookup order is the serialized reference, then any active MetaGameController in the
        /// scene, then a new GameObject carrying one, so the field is non-null afterwards.
        /// </summary>
        protected override void LoadControllers()
        {
            if (metaGameController == null)
            {
                metaGameController = FindObjectOfType<MetaGameController>();
                if (metaGameController == null)
                {
                    var metaGameControllerGo = new GameObject("MetaGameController");
                    metaGameController = metaGameControllerGo.AddComponent<MetaGameController>();
                }
            }
        }
        #endregion

        #region GameMode Actions
        protected override void InitControllers()
        {
            Singleton<BlackboardImpl>.instance.Init();
            Singleton<DataManagerImpl>.instance.Init(true);
            Singleton<RemoteConfigManagerImpl>.instance.Init(false);
            Singleton<LocalizationManagerImpl>.instance.Init(false);
            Singleton<PlayerManagerImpl>.instance.Init(true);
            Singleton<MapManagerImpl>.instance.Init(true);
            Singleton<PlaceManagerImpl>.instance.Init(true);
            Singleton<ItemManagerImpl>.instance.Init(true);
            Singleton<SkinManagerImpl>.instance.Init(true);
            Singleton<SpecialOfferManagerImpl>.instance.Init(true);
            Singleton<ThreeStarsEventManagerImpl>.instance.Init(true);
            Singleton<StoreManagerImpl>.instance.Init(true);
            Singleton<ShopManagerImpl>.instance.Init(true);
            Singleton<TipManagerImpl>.instance.Init(true);
            Singleton<MessageManagerImpl>.instance.Init(true);
            Singleton<MissionManagerImpl>.instance.Init(true);
            Singleton<MetaMissionManagerImpl>.instance.Init(true);
            Singleton<RewardManagerImpl>.instance.Init(false);
            Singleton<AnalyticsManagerImpl>.instance.Init(false);
            Singleton<NotificationManagerImpl>.instance.Init(false);
            Singleton<SoundManagerImpl>.instance.Init(false);
            Singleton<PopUpManagerImpl>.instance.Init(false);
            Singleton<VideoRewardManagerImpl>.instance.Init(false);
            Singleton<GooglePlayServicesManagerImpl>.instance.Init(false);
            Singleton<DailyChallengeManagerImpl>.instance.Init(false);

            // The controller's Init runs only after every manager singleton above has been
            // initialized.
            if (metaGameController != null)
            {
                metaGameController.Init();
            }
        }

        protected override void StartActions()
        {
            // Base actions run first; StartGame on the controller then builds and initializes its
            // systems, and it ignores any call once the controller has started or finished.
            base.StartActions();
            if (metaGameController != null)
            {
                metaGameController.StartGame();
            }

            Init(true);

            // The key reads -1 when absent, so the FTUE event is tracked only for a stored 0;
            // writing 1 right after means it fires once until something stores 0 again.
            if (PlayerPrefs.GetInt("pref_user_first_time", -1) == 0)
            {
                Singleton<AnalyticsManagerImpl>.instance.TrackFTUEInteraction("MainMenu");
            }

            PlayerPrefs.SetInt("pref_user_first_time", 1);
            // This flag is set to 1 on every start of this mode.
            PlayerPrefs.SetInt("pre_need_to_update_player", 1);
        }

        public virtual void Restart()
        {
            if (metaGameController != null)
            {
                // Reloads the meta game scene with forceSwitch set to true.
                metaGameController.SwitchScene((int)ScreenSceneDefinitions.META_GAME_SCENE, true);
            }
        }

        public virtual void GoToGameplay(LevelJson level)
        {
            // IsChangingScene must be true to proceed and is cleared at once, so repeated calls
            // are ignored until it is set true again.
            if (IsChangingScene)
            {
                IsChangingScene = false;

                Singleton<LevelManagerImpl>.instance.SetCurrentLevelJson(level);

                var levelData = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerLevelData(level.id);
                // The FTUE event fires when the player has no record for the level or has never
                // played it; level "5" with timesPlayed 0 sends "StartLevel5".
                if (levelData == null || (levelData != null && levelData.timesPlayed == 0))
                {
                    Singleton<AnalyticsManagerImpl>.instance.TrackFTUEInteraction("StartLevel" + level.id);
                }

                if (metaGameController != null)
                {
                    metaGameController.SwitchScene((int)ScreenSceneDefinitions.GAMEPLAY_SCENE);
                }

                Singleton<SoundManagerImpl>.instance.PlayGamePlayMusic();
            }
        }

        /// <summary>
        /// Same flow as GoToGameplay, but it loads the saga gameplay scene.
        /// </summary>
        public virtual void GoToSagaGameplay(LevelJson level)
        {
            if (IsChangingScene)
            {
                IsChangingScene = false;

                Singleton<LevelManagerImpl>.instance.SetCurrentLevelJson(level);

                var levelData = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerLevelData(level.id);
                if (levelData == null || (levelData != null && levelData.timesPlayed == 0))
                {
                    Singleton<AnalyticsManagerImpl>.instance.TrackFTUEInteraction("StartLevel" + level.id);
                }

                if (metaGameController != null)
                {
                    metaGameController.SwitchScene((int)ScreenSceneDefinitions.SAGA_GAMEPLAY_SCENE);
                }

                Singleton<SoundManagerImpl>.instance.PlayGamePlayMusic();
            }
        }

        /// <summary>
        /// Gated like the other routes, but it tracks no FTUE event.
        /// </summary>
        public virtual void GoToInfiniteGameplay(LevelJson level)
        {
            if (IsChangingScene)
            {
                IsChangingScene = false;
                Singleton<LevelManagerImpl>.instance.SetCurrentLevelJson(level);

                if (metaGameController != null)
                {
                    metaGameController.SwitchScene((int)ScreenSceneDefinitions.INFINITE_GAMEPLAY_SCENE);
                }

                Singleton<SoundManagerImpl>.instance.PlayGamePlayMusic();
            }
        }

        /// <summary>
        /// Has no IsChangingScene gate, so every call sets the level and switches scene.
        /// </summary>
        public virtual void GoToEventGameplay(LevelJson level)
        {
            Singleton<LevelManagerImpl>.instance.SetCurrentLevelJson(level);

            if (metaGameController != null)
            {
                metaGameController.SwitchScene((int)ScreenSceneDefinitions.EVENT_GAMEPLAY_SCENE);
            }

            Singleton<SoundManagerImpl>.instance.PlayGamePlayMusic();
        }

        protected override void FinishActions()
        {
            base.FinishActions();

            // FinishGame tears the controller's systems down only if they were started and not yet
            // finished, so a repeated finish does nothing.
            if (metaGameController != null)
            {
                metaGameController.FinishGame();
            }
        }
        #endregion

        /// <summary>
        /// Reactivates and re-initializes each assigned menu controller, skipping unassigned ones,
        /// then settles any level left in progress.
        /// </summary>
        public void ShowHome()
        {

            if (mainMenuController != null)
            {
                mainMenuController.CheckInOutAnimation();   //Chequea si se hace una animación al mostrarlo
                mainMenuController.gameObject.SetActive(true);
                mainMenuController.Init(true);
            }

            if (mainMenuTopController != null)
            {
                mainMenuTopController.gameObject.SetActive(true);
                mainMenuTopController.Init(true);
            }

            if (mainMenuButtonsUiController != null)
            {
                mainMenuButtonsUiController.gameObject.SetActive(true);
                mainMenuButtonsUiController.Init(true);
            }

            CheckLevelFinished();
        }

        public void HideMenuButtons()
        {
            if (mainMenuController != null)
            {
                mainMenuController.gameObject.SetActive(false);
            }

            if (mainMenuTopController != null)
            {
                mainMenuTopController.gameObject.SetActive(false);
            }

            if (mainMenuButtonsUiController != null)
            {
                mainMenuButtonsUiController.gameObject.SetActive(false);
            }
        }

        protected bool mustShowLevelInfo()
        {
            // True only when the show-next-level pref is nonzero and the player's current level is
            // not completed.
            return PlayerPrefs.GetInt(PREF_SHOW_NEXT_LEVEL, 0) != 0 && !Singleton<LevelManagerImpl>.instance.IsLevelCompleted(Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerProgression().currentLevelId);
        }

        protected bool mustShowFullLives()
        {
            // Reads the same first-time key as StartActions and is true only for a stored 0.
            return PlayerPrefs.GetInt("pref_user_first_time", -1) == 0;
        }

        public override void ShowStory(StoryData data)
        {
            base.ShowStory(data);
        }

        protected IEnumerator showLevelinfoCoroutine()
        {
            yield return new WaitForSeconds(autoShowLevelInfoDelay);

            yield return null;
        }

        /// <summary>
        /// After the delay, writes 1 to the first-time key if it still holds 0.
        /// </summary>
        protected IEnumerator showFullLivesCoroutines()
        {
            yield return new WaitForSeconds(autoShowLevelInfoDelay);
            if (mustShowFullLives())
            {
                PlayerPrefs.SetInt("pref_user_first_time", 1);
            }

            yield return null;
        }

        /// <summary>
        /// LEVEL_IN_PROGRESS and START_LEVEL_TIME mark a level that was started but not settled;
        /// nothing happens if the first is 0 or the second is empty. A value above 1, for example
        /// 2, records a daily-challenge loss, 1 or any other value except -1 removes one life, and
        /// -1 charges nothing; both penalties are stamped with the saved start time. Both keys are
        /// then reset, so the penalty applies once.
        /// </summary>
        protected void CheckLevelFinished()
        {
            int lifes = PlayerPrefs.GetInt("LEVEL_IN_PROGRESS", 0);
            var timeStamp = PlayerPrefs.GetString("START_LEVEL_TIME", string.Empty);

            if (lifes != 0 && !string.IsNullOrEmpty(timeStamp))
            {
                // The timestamp is parsed as a long; a non-numeric string makes Convert.ToInt64
                // throw before the keys are reset.
                var startLevelDate = Convert.ToInt64(timeStamp);

                if (Singleton<PlayerManagerImpl>.instance != null)
                {
                    if (lifes > 1)
                        Singleton<PlayerManagerImpl>.instance.AddPlayerDailyChallengeLose(Singleton<PlayerManagerImpl>.instance.currentPlayerId, saveOnFinish: true, fixedLostLiveTimeStamp: startLevelDate);
                    else if (lifes != -1)
                        Singleton<PlayerManagerImpl>.instance.RemoveLivesFromCurrentPlayer(1, saveOnFinish:true, fixedLostLiveTimeStamp: startLevelDate);
                }

                PlayerPrefs.SetInt("LEVEL_IN_PROGRESS", 0);
                PlayerPrefs.SetString("START_LEVEL_TIME", string.Empty);
            }
        }

        public void ForceStartGameMode()
        {
            NotifyGameModeStarted();
        }

        public void ChangeLevel()
        {
            if (mainMenuController != null)
            {
                mainMenuController.ShowPlayButtonAnimation();
            }
        }

        public void ShowStars()
        {
            StartCoroutine(showStarsCoroutine());
        }

        /// <summary>
        /// After 1.5 seconds, the EndRunResult popup opens only if the blackboard marks the level
        /// as completed.
        /// </summary>
        private IEnumerator showStarsCoroutine()
        {
            yield return new WaitForSeconds(1.5f);

            if (Singleton<BlackboardImpl>.instance.transientData.gameplay.isLevelCompleted)
            {
                Singleton<PopUpManagerImpl>.instance.ShowPopUp((int)PopUpType.EndRunResult, null, false, false, true);
            }
        }

        public bool IsLevelToShowRate(string currentLevelId)
        {            
            var showRate = false;
            // A null or empty list yields false; otherwise the result is a plain membership test
            // on the level id.
            if (levelsToRateApp != null && levelsToRateApp.Count > 0)
            {
                if (levelsToRateApp.Contains(currentLevelId))
                {
                    showRate = true;
                }
            }
            return showRate;
        }


        public void ShowRateApp(string currentLevelId)
        {
            // Has no effect while a SpecialOffer popup is open; otherwise it saves the level it
            // asked on under ASKED_ON_LEVEL before it opens the RateApp popup.
            if (canShowRateApp)
            {
                UnityEngine.PlayerPrefs.SetString("ASKED_ON_LEVEL", currentLevelId);
                Singleton<PopUpManagerImpl>.instance.ShowPopUp((int)PopUpType.RateApp, null, false, false, true);
            }
        }

        /// <summary>
        /// These forwarding methods require mainMenuButtonsUiController to be assigned.
        /// </summary>
        public void ShowStorePanel()
        {
            mainMenuButtonsUiController.OpenStore();
        }

        public void ShowChallengePanel()
        {
            mainMenuButtonsUiController.OpenChallenge();
        }

        public void ShowEventPopUp(GameEventData eventData)
        {
            mainMenuButtonsUiController.OpenEventDirect(eventData);
        }

        public void ShowStarEventPopUp()
        {
            mainMenuButtonsUiController.OpenStartEventDirect();
        }

        public void ActiveChallengePanel()
        {
            mainMenuButtonsUiController.ActiveChallengePanel();
        }

        public void ShowRecipeBookPanel()
        {
            mainMenuButtonsUiController.OpenRecipeBook();
        }

        public void ShowHomePanel()
        {
            mainMenuButtonsUiController.OpenHome();
        }

        public void ShowCoinsFx(int coinsToAdd = 0)
        {
            // Requires mainMenuTopController and its player info controller to be assigned.
            mainMenuTopController.playerInfoUIController.ShowCoinFx(coinsToAdd);
        }

        public void BackRecipeBookPanel()
        {
            mainMenuButtonsUiController.BackRecipeBook();
        }

        public void ShowSagaMapPanel(RecipeData recipeData)
        {
            // The recipe book is opened first, then the saga view for the given recipe.
            mainMenuButtonsUiController.OpenRecipeBook();
            mainMenuButtonsUiController.sagaController.ShowSagaMap(recipeData);
        }

        public void ShowSagaRecipesPanel(RecipeData recipeData)
        {
            mainMenuButtonsUiController.OpenRecipeBook();
            mainMenuButtonsUiController.sagaController.ShowSagaRecipes(recipeData);
        }

        public void ShowDailyChallenge()
        {
            if (mainMenuButtonsUiController != null)
            {
                mainMenuButtonsUiController.OpenChallenge();
                var events = Singleton<RemoteEventManagerImpl>.instance.GetActiveEvents();
                foreach (var remoteEvent in events)
                {
                   
                }
            }
        }

        #region UI Events Methods

        /// <summary>
        /// Closing the map returns to the recipe book panel.
        /// </summary>
        private void MetaMapUIController_OnCloseMap()
        {
            BackRecipeBookPanel();
        }

        /// <summary>
        /// Closing the recipe book returns to the home menu.
        /// </summary>
        private void RecipeBookUiPopUpControllerOnRecipeBookClosed()
        {
            ShowHome();
        }

        private void UiPopUpControllerOnShowed(UIPopUpController obj)
        {
            // Reward and mission popups hide the menu; a null popup matches neither type check.
            if (obj is RewardUIPopUpController || obj is MissionUIPopUpController)
            {
                HideMenuButtons();
            }

            if (obj != null && obj.popUpType == PopUpType.SpecialOffer)
            {
                // canShowRateApp stays false until the SpecialOffer popup closes, blocking
                // ShowRateApp meanwhile.
                canShowRateApp = false;
            }
        }

        private void UiPopUpControllerOnClosed(UIPopUpController obj)
        {
            // The menu comes back when a reward or mission popup closes; the coin effect gets the
            // reward's coinsToAdd, for example 50, and 0 for mission popups.
            if (obj is RewardUIPopUpController || obj is MissionUIPopUpController)
            {
                ShowHome();

                var coinsToAdd = obj is RewardUIPopUpController ? ((RewardUIPopUpController)obj).coinsToAdd : 0;
                ShowCoinsFx(coinsToAdd);
            }

            if (obj != null && obj.popUpType == PopUpType.SpecialOffer)
            {
                canShowRateApp = true;
            }
        }

        #endregion
    }
}
