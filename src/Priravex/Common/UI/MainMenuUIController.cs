/*
 * Main menu screen. It shows the play, star mission, meta mission chest and optional buttons,
 * opens popups for levels, the store, settings and more, and slides itself out and back in around
 * popups. When a LevelInfo or OpenReward popup appears, the screen plays its out trigger. When a
 * popup closes, it returns at once after a Story popup or after a half-second delay otherwise, and
 * only if the popup queue is empty. The Escape key opens a quit confirmation, and the shared
 * confirm events quit the application only while quitPromptShowed is set. checkStars is cleared
 * when any popup shows and set when one closes, and a completed video awards stars only while it
 * is set.
 */
namespace Priravex.Common.UI
{

    using TelleFen;
    using Priravex.BSM;
    using DataManagerImpl = Priravex.BSM.DataManagerImpl;
    using Priravex.BSM.UI;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;

    public class MainMenuUIController : UIScreenController
    {
        /************************/
        /* PROTECTED PROPERTIES */
        /************************/

        // IPHONE X IN TRIGGER
        protected const string IPHONE_X_IN_TRIGGER = "iphonexin";

        // IPHONE X OUT TRIGGER
        protected const string IPHONE_X_OUT_TRIGGER = "iphonexout";

        // IN TRIGGER
        protected const string IN_TRIGGER = "in";

        // OUT TRIGGER
        protected const string OUT_TRIGGER = "out";

        public StarMissionUIController starMissionUIController;
        public MetaMissionUIButtonController metaMissionUIController;

        public PlayButtonUIController playButtonUIController;

        public Animator animator;

        public GameObject debugButton;

        public GameObject playerSelectionButton;

        public GameObject specialOfferButton;
        public GameObject infiniteButton;
        public GameObject addStarButton;


        /******************/
        /* PRIVATE FIELDS */
        /******************/

        // The player
        protected PlayerData player;
        /// <summary>
        /// Fetched once in InitControllers and reused by Refresh, ShowVideoAddStar and the video
        /// completion handler.
        /// </summary>
        protected AddStarsVideoRewardData addStarVideoReward;

        /// <summary>
        /// Gates star awarding in VideoRewardManagerImpl_OnVideoRewardComplete; it is changed by
        /// the popup handlers, InitControllers and Refresh.
        /// </summary>
        protected bool checkStars;

        /// <summary>
        /// Null until CheckInOutAnimation assigns the pair; Init and the popup handlers fire
        /// whichever pair it last chose.
        /// </summary>
        protected string InTrigger;

        protected string OutTrigger;

        /// <summary>
        /// True while the screen is considered on screen. It is set in InitControllers and whenever
        /// the in trigger fires, and cleared when the out trigger fires, so the out animation plays
        /// at most once per showing.
        /// </summary>
        protected bool isShowed;

        /// <summary>
        /// Set when Play opens LevelInfo through its checked path and cleared when a LevelInfo
        /// popup closes; while it is set, booster changes reopen LevelInfo.
        /// </summary>
        protected bool levelInfoShowed;

        /// <summary>
        /// True after this screen opened the quit prompt until that prompt is answered.
        /// </summary>
        protected bool quitPromptShowed;

        /******************/
        /* PUBLIC METHODS */
        /******************/

        protected void Update()
        {
            // Polled every frame; each Escape press goes to BackButtonActions.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                BackButtonActions();
            }
        }

        /// <summary>
        /// Sets the first meta mission's token progression to the amount of the first token in its
        /// first tier, then saves. This happens only when the player has missions and the mission
        /// data resolves.
        /// </summary>
        protected void CompleteMisison()
        {
            var missions = PlayerManagerImpl.instance.GetPlayerMetaMissions(PlayerManagerImpl.instance.currentPlayerId);
            if (missions != null && missions.Count > 0)
            {
                var mission = DataManagerImpl.instance.GetMissionData(missions[0].id);
                if (mission != null)
                {
                    missions[0].tokenProgression = mission.missionTiers[0].missionTokens[0].amount;
                    PlayerManagerImpl.instance.SavePlayerData(PlayerManagerImpl.instance.currentPlayerId, true);
                }
            }
        }

        protected override void BindEvents()
        {
            base.BindEvents();
            PlayerManagerImpl.OnBoosterDataChanged += PlayerManagerImpl_OnBoostersAdded;
            UIPopUpController.OnShowed += UIPopUpController_OnShowed;
            UIPopUpController.OnClosed += UIPopUpController_OnClosed;
            // Accept and Confirm quit only when this screen opened the quit prompt; Cancel and
            // Reject both do nothing. Any confirm popup raises these, not only the quit prompt.
            ConfirmUIPopUpController.OnAccept += HandleOnQuitConfirmed;
            ConfirmUIPopUpController.OnConfirm += HandleOnQuitConfirmed;
            ConfirmUIPopUpController.OnCancel += HandleOnQuitCancelled;
            ConfirmUIPopUpController.OnReject += HandleOnQuitCancelled;
            VideoRewardManagerImpl.OnVideoRewardComplete += VideoRewardManagerImpl_OnVideoRewardComplete;
            AddExtraStarUIPopUpController.OnStarsArrived += AddExtraStarUIPopUpController_OnStarArrived;
        }

        protected override void UnBindEvents()
        {
            PlayerManagerImpl.OnBoosterDataChanged -= PlayerManagerImpl_OnBoostersAdded;
            UIPopUpController.OnShowed -= UIPopUpController_OnShowed;
            UIPopUpController.OnClosed -= UIPopUpController_OnClosed;
            ConfirmUIPopUpController.OnAccept -= HandleOnQuitConfirmed;
            ConfirmUIPopUpController.OnConfirm -= HandleOnQuitConfirmed;
            ConfirmUIPopUpController.OnCancel -= HandleOnQuitCancelled;
            ConfirmUIPopUpController.OnReject -= HandleOnQuitCancelled;
            VideoRewardManagerImpl.OnVideoRewardComplete -= VideoRewardManagerImpl_OnVideoRewardComplete;
            AddExtraStarUIPopUpController.OnStarsArrived -= AddExtraStarUIPopUpController_OnStarArrived;

            base.UnBindEvents();
        }

        protected override void LoadControllers()
        {
            // Load base
            base.LoadControllers();

            player = PlayerManagerImpl.instance.GetCurrentPlayerData();
        }

        public override void Init(bool forceInit = false)
        {
            gameObject.SetActive(true);
            if (animator != null)
            {
                // Fires the trigger chosen by the last CheckInOutAnimation call.
                animator.SetTrigger(InTrigger);
            }
            base.Init(forceInit);
        }


        protected override void InitControllers()
        {
            // Init base
            base.InitControllers();

            if (metaMissionUIController != null)
            {
                // The chest panel is shown only when the player's missionBigChest id resolves to
                // chest data; otherwise it is hidden.
                var currentPlayerState = PlayerManagerImpl.instance.GetCurrentPlayerState();
                MissionBigChestData missionBigChestData = DataManagerImpl.instance.GetMissionBigChestData(currentPlayerState.missionBigChest);
                if (missionBigChestData != null)
                {
                    metaMissionUIController.gameObject.SetActive(true);
                    metaMissionUIController.SetData(missionBigChestData);
                    metaMissionUIController.Init(true);
                }
                else
                {
                    metaMissionUIController.gameObject.SetActive(false);
                }
            }

            if (starMissionUIController != null)
            {
                starMissionUIController.Init(true);
            }

            if (playButtonUIController != null)
            {
                playButtonUIController.Init(true);
            }

            if (debugButton != null)
            {
                // The debug and player selection buttons appear only in debug builds.
                debugButton.SetActive(Debug.isDebugBuild);
            }

            if (playerSelectionButton != null)
            {
                playerSelectionButton.SetActive(Debug.isDebugBuild);
            }

            if (specialOfferButton != null)
            {
                var active = false;

                // The special offer button is always hidden here.
                specialOfferButton.SetActive(active);
            }

            if (addStarButton != null)
            {
                var active = false;
                addStarVideoReward = VideoRewardManagerImpl.instance.GetAddStarVideoRewardData(-1);
                // The button shows, and checkStars is set, only when reward data exists and the
                // manager allows showing the video.
                if (addStarVideoReward != null)
                {
                    if (VideoRewardManagerImpl.instance.CanShowVideoReward(addStarVideoReward))
                    {
                        active = true;
                        checkStars = true;
                    }
                }

                addStarButton.SetActive(active);
            }


            if (infiniteButton != null)
            {
                infiniteButton.SetActive(DailyChallengeManagerImpl.instance.isDailyChallengeAvailable());
            }


            // Marks the screen as shown, so the first LevelInfo or OpenReward popup will play the
            // out trigger.
            isShowed = true;
        }


        public override void Refresh()
        {
            base.Refresh();
            if (addStarButton != null)
            {
                // Re-evaluates the stored reward without fetching it again; checkStars then
                // follows the button's visibility.
                addStarButton.SetActive(addStarVideoReward != null && VideoRewardManagerImpl.instance.CanShowVideoReward(addStarVideoReward));
                checkStars = addStarButton.activeSelf;
            }
        }



        public void OpenSocial()
        {
            PopUpManagerImpl.instance.ShowPopUp((int)PopUpType.Social);
        }



        protected override void BackButtonActions()
        {
            // The prompt opens only when no popup is queued and a "QuitGame" message exists;
            // quitPromptShowed is set just before showing it.
            if (PopUpManagerImpl.instance.isQueueEmpty())
            {
                MessageData messageData = MessageManagerImpl.instance.GetMessageData("QuitGame");

                if (messageData != null)
                {
                    quitPromptShowed = true;
                    PopUpManagerImpl.instance.ShowPopUp((int)PopUpType.Confirm, messageData);
                }
            }

        }

        protected void ShowPlaceUnlocked()
        {
            // The unlocked place id is cleared by the coroutine after the popup is shown, so a
            // later call does nothing until a new id is set.
            var placeId = BlackboardImpl.instance.transientData.meta.placeUnlockedId;

            if (!string.IsNullOrEmpty(placeId))
            {
                StartCoroutine(ShowPlaceUnlockedCoroutine());
            }
        }

        public void ShowPlayButtonAnimation()
        {
            if (playButtonUIController != null)
            {
                playButtonUIController.ChangeLevel();

            }
        }

        public void ShowDebugMenu()
        {
            PopUpManagerImpl.instance.ShowPopUp((int)PopUpType.DebugMenu, null, true, true);
        }

        public void ShowPlayerSelectionMenu()
        {
            PopUpManagerImpl.instance.ShowPopUp((int)PopUpType.PlayerSelection, null, true, true);
        }

        public void Play()
        {
            // Uses the loaded player's current level, so LoadControllers must have found a player.
            Play(player.progression.currentLevelId);
        }

        public void Play(string levelId, bool checkIsCompleted = true)
        {
            // With checkIsCompleted false, LevelInfo is forced without checks and levelInfoShowed
            // is not set.
            if (!checkIsCompleted)
            {
                PopUpManagerImpl.instance.ShowForcedPopUp((int)PopUpType.LevelInfo, levelId);
            }
            else
            {
                PlayerLevelData playerLevelData = PlayerManagerImpl.instance.GetCurrentPlayerLevelData(levelId);
                MapLevelData lastLevel = MapManagerImpl.instance.GetLastLevel(MapManagerImpl.instance.GetCurrentMapId());
                // When this is true, the last-level clause never holds, so any completed level
                // goes to VictoryReward.
                bool DEBUGMODE = false;
                // Example: a level with no record, or one not yet completed, opens LevelInfo. A
                // completed level other than the map's last level also opens LevelInfo. The
                // completed last level, or any completed level when the map has no last level,
                // opens VictoryReward.
                if (playerLevelData == null || !playerLevelData.isCompleted || (lastLevel != null && !lastLevel.levelId.Equals(playerLevelData.levelId) && !DEBUGMODE))
                {
                    levelInfoShowed = true;
                    PopUpManagerImpl.instance.ShowPopUp((int)PopUpType.LevelInfo, levelId, false, false, true);
                }
                else
                {
                    PopUpManagerImpl.instance.ShowPopUp((int)PopUpType.VictoryReward, null);
                }
            }
        }


        public void ShowSettings()
        {
            PopUpManagerImpl.instance.ShowPopUp((int)PopUpType.Settings);
        }
        public void ShowStore()
        {
            PopUpManagerImpl.instance.ShowPopUp((int)PopUpType.Store);
        }

        public void ShowCharacter(bool show)
        {
        }

        public void ShowInfiniteLives()
        {
            PopUpManagerImpl.instance.ShowPopUp((int)PopUpType.BuyInfiniteLivesPopUp);
        }

        public void ShowRecipesBook()
        {
            var param = new RecipeBookUIPopUpController.RecipeBookOpenData(false, null);
            PopUpManagerImpl.instance.ShowPopUp((int)PopUpType.RecipeBook, param, false, false, true);
        }

        public void TestInApp()
        {
            ShopManagerImpl.instance.BuyInApp("com.example.bubblechef.coins1");
        }

        protected IEnumerator ShowPlaceUnlockedCoroutine()
        {
            // Waits half a second before showing the popup, then clears the id so it is not shown
            // again.
            yield return new WaitForSeconds(0.5f);
            PopUpManagerImpl.instance.ShowPopUp((int)PopUpType.PlaceUnlocked);
            BlackboardImpl.instance.transientData.meta.placeUnlockedId = string.Empty;
        }

        protected IEnumerator inDelayed(float delay)
        {
            yield return new WaitForSeconds(delay);
            if (animator != null)
            {
                // After the delay, the screen returns only if the queue is empty; otherwise it
                // stays hidden until a later close.
                if (PopUpManagerImpl.instance.isQueueEmpty())
                {
                    isShowed = true;
                    animator.SetTrigger(InTrigger);
                }
            }
        }

        public void LoseLive()
        {
            PlayerManagerImpl.instance.RemoveLivesFromCurrentPlayer(1, true);
        }


        public void ShowVideoAddStar()
        {
            if (addStarVideoReward != null)
            {
                VideoRewardManagerImpl.instance.ShowAddStarsVideoReward(addStarVideoReward);
            }
        }

        public void PlayInfinite()
        {
            PopUpManagerImpl.instance.ShowPopUp((int)PopUpType.InfiniteLevels);
        }

        protected void PlayerManagerImpl_OnPlayerDataChanged(PlayerData player, bool sync)
        {
            this.player = player;
            Refresh();
        }

        protected void PlayerManagerImpl_OnBoostersAdded(PlayerBoosterData booster)
        {
            // Reopens LevelInfo for the current level only while the level info popup from Play is
            // open.
            if (levelInfoShowed)
            {
                var levelId = LevelManagerImpl.instance.GetCurrentLevelId();
                PopUpManagerImpl.instance.ShowPopUp((int)PopUpType.LevelInfo, levelId);
            }
        }

        protected void UIPopUpController_OnShowed(UIPopUpController uiPopUpController)
        {
            if (uiPopUpController != null)
            {
                // Only these two popup types slide the screen out, but checkStars is cleared for
                // every popup shown.
                if (uiPopUpController.popUpType == PopUpType.LevelInfo || uiPopUpController.popUpType == PopUpType.OpenReward)
                {
                    if (animator != null)
                    {
                        if (isShowed == true)
                        {
                            isShowed = false;
                            animator.SetTrigger(OutTrigger);
                        }
                    }
                }
            }
            checkStars = false;
        }

        protected void UIPopUpController_OnClosed(UIPopUpController uiPopUpController)
        {
            // The return logic runs only when the screen is hidden; a close while it is shown only
            // updates the flags below.
            if (!isShowed)
            {
                if (uiPopUpController.popUpType == PopUpType.Story)
                {
                    if (animator != null)
                    {
                        if (PopUpManagerImpl.instance.isQueueEmpty())
                        {
                            isShowed = true;
                            animator.SetTrigger(InTrigger);
                        }
                    }
                }
                else
                {
                    // Cancels pending coroutines, including a pending delayed return, so only the
                    // latest close schedules the return.
                    StopAllCoroutines();
                    StartCoroutine(inDelayed(0.5f));
                }
            }
            if (uiPopUpController.popUpType == PopUpType.LevelInfo)
            {
                levelInfoShowed = false;
            }
            checkStars = true;
        }

        protected void HandleOnQuitConfirmed()
        {
            if (quitPromptShowed)
            {
                Application.Quit();
            }
        }

        protected void HandleOnQuitCancelled()
        {
            // Cancel and Reject from any confirm popup clear the flag, so a later Accept does not
            // quit.
            quitPromptShowed = false;
        }

        protected void AddExtraStarUIPopUpController_OnStarArrived()
        {
            Refresh();
        }

        protected void VideoRewardManagerImpl_OnVideoRewardComplete(string videoRewardId)
        {
            // All four checks must pass: a non-empty id, a stored reward, a matching id and
            // checkStars. The popup then shown raises OnStarsArrived, which calls Refresh.
            if (!string.IsNullOrEmpty(videoRewardId) && addStarVideoReward != null && addStarVideoReward.id.Equals(videoRewardId) && checkStars)
            {
                PlayerManagerImpl.instance.AddVideoRewardToPlayer(videoRewardId);
                PlayerManagerImpl.instance.AddCurrentPlayerStarMissionProgression(addStarVideoReward.starsToAdd, true);
                PopUpManagerImpl.instance.ShowPopUp((int)PopUpType.AddExtraStar);
            }
        }

        /// <summary>
        /// Chooses the in and out pair from IsIphoneXDevice; it must run before Init or the popup
        /// handlers for the triggers to be set.
        /// </summary>
        public void CheckInOutAnimation()
        {

            if (Contexts.sharedInstance.game.cameraService.instance.IsIphoneXDevice())
            {
                InTrigger = IPHONE_X_IN_TRIGGER;
                OutTrigger = IPHONE_X_OUT_TRIGGER;
            }
            else
            {
                InTrigger = IN_TRIGGER;
                OutTrigger = OUT_TRIGGER;
            }

        }
    }
}
