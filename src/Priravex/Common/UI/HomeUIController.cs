/*
 * Runs the home screen. It initialises the menu widgets on Show and opens the level-info pop-ups
 * or a locked-map notice when the player taps play. It also hides and re-shows itself through the
 * animator as pop-ups open and close. Static pop-up and player events are subscribed in BindEvents
 * and removed in UnBindEvents, and the handlers share the _isShowed, _levelInfoShowed, _checkStars
 * and _quitPromptShowed flags. Within this class, the in and out trigger names are assigned only
 * by CheckInOutAnimation. The back key opens a quit prompt when the pop-up queue is empty, and
 * only that prompt quits the application.
 */
using Priravex.Common.UI;
using TelleFen;
using UnityEngine;
using UnityEngine.SceneManagement;
using Priravex.BSM;
using System.Collections;
using System.Collections.Generic;
using System;
using Priravex.BSM.UI;
using DataManagerImpl = Priravex.BSM.DataManagerImpl;

namespace Priravex.Common.UI
{
	public class HomeUIController : UIScreenController
	{
		#region CONST
		protected const string IPHONE_X_IN_TRIGGER = "iphonexin";
		protected const string IPHONE_X_OUT_TRIGGER = "iphonexout";
		protected const string IN_TRIGGER = "in";
		protected const string OUT_TRIGGER = "out";
		#endregion

		[Header("Home Parameters")]
		public StarMissionUIController starMissionUIController;
		public MetaMissionUIButtonController metaMissionUIController;
		public PlayButtonUIController playButtonUIController;
		public GameObject endGameButton;
		public SagaShortcutUIButtonController sagaShortcutButton;
		public EventUIButtonController eventButton;
		public AvatarUIController avatarUIController;
		public Animator animator;

		[Header("Debug Parameters")]
		public GameObject debugButton;
		public GameObject playerSelectionButton;
		public GameObject specialOfferButton;
		public GameObject infiniteButton;

		/// <summary>
		/// Cached current player data, read by Play(). It is replaced on every player data change
		/// event.
		/// </summary>
		protected PlayerData _player;
		protected AddStarsVideoRewardData _addStarVideoReward;
		protected bool _checkStars;
		/// <summary>
		/// In this class, these animator trigger names are assigned only in CheckInOutAnimation.
		/// </summary>
		protected string _inTrigger;
		protected string _outTrigger;
		/// <summary>
		/// True while the screen is shown. It gates the out trigger so a hide fires only from the
		/// shown state.
		/// </summary>
		protected bool _isShowed;
		/// <summary>
		/// Set when Play opens a level-info pop-up and cleared when any of the four level-info
		/// types closes. While it is set, a booster change reopens LevelInfo.
		/// </summary>
		protected bool _levelInfoShowed;
		/// <summary>
		/// True after this screen opened the quit prompt until that prompt is answered.
		/// </summary>
		protected bool _quitPromptShowed;

		protected void Update()
		{
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				this.BackButtonActions();
			}
		}

		/// <summary>
		/// Sets the first meta mission's token progress to the first token amount of its first
		/// tier, then saves. The indexing assumes the mission data has at least one tier holding at
		/// least one token entry.
		/// </summary>
		protected void CompleteMisison()
		{
			var playerMetaMissions = Singleton<PlayerManagerImpl>.instance.GetPlayerMetaMissions(Singleton<PlayerManagerImpl>.instance.currentPlayerId);
			if (playerMetaMissions != null && playerMetaMissions.Count > 0)
			{
				var missionData = Singleton<DataManagerImpl>.instance.GetMissionData(playerMetaMissions[0].id);
				if (missionData != null)
				{
					playerMetaMissions[0].tokenProgression = missionData.missionTiers[0].missionTokens[0].amount;
					Singleton<PlayerManagerImpl>.instance.SavePlayerData(Singleton<PlayerManagerImpl>.instance.currentPlayerId);
				}
			}
		}

		#region Inherited
		protected override void BindEvents()
		{
			base.BindEvents();
			PlayerManagerImpl.OnPlayerDataChanged += PlayerManagerImpl_OnPlayerDataChanged;
			PlayerManagerImpl.OnBoosterDataChanged += PlayerManagerImpl_OnBoostersAdded;
			UIPopUpController.OnShowed += UIPopUpController_OnShowed;
			UIPopUpController.OnClosed += UIPopUpController_OnClosed;
			// Accept and Confirm quit only when this screen opened the quit prompt, and Cancel
			// and Reject both do nothing. These handlers also run for any other confirm pop-up
			// that fires these static events.
			ConfirmUIPopUpController.OnAccept += HandleOnQuitConfirmed;
			ConfirmUIPopUpController.OnConfirm += HandleOnQuitConfirmed;
			ConfirmUIPopUpController.OnCancel += HandleOnQuitCancelled;
			ConfirmUIPopUpController.OnReject += HandleOnQuitCancelled;
		}

		protected override void UnBindEvents()
		{
			PlayerManagerImpl.OnPlayerDataChanged -= PlayerManagerImpl_OnPlayerDataChanged;
			PlayerManagerImpl.OnBoosterDataChanged -= PlayerManagerImpl_OnBoostersAdded;
			UIPopUpController.OnShowed -= UIPopUpController_OnShowed;
			UIPopUpController.OnClosed -= UIPopUpController_OnClosed;
			ConfirmUIPopUpController.OnAccept -= HandleOnQuitConfirmed;
			ConfirmUIPopUpController.OnConfirm -= HandleOnQuitConfirmed;
			ConfirmUIPopUpController.OnCancel -= HandleOnQuitCancelled;
			ConfirmUIPopUpController.OnReject -= HandleOnQuitCancelled;
			base.UnBindEvents();
		}

		protected override void LoadControllers()
		{
			base.LoadControllers();
			// Caches the current player for Play(); later player data events replace it.
			_player = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerData();
		}

		public override void Init(bool forceInit = false)
		{
			// Plays the in animation before base.Init, using _inTrigger from CheckInOutAnimation.
			gameObject.SetActive(true);
			if (animator != null)
			{
				animator.SetTrigger(_inTrigger);
			}
			base.Init(forceInit);

		}

		public override void Show()
		{
			base.Show();
			InitControllers();
		}

        protected override void InitControllers()
        {
            base.InitControllers();
            if (metaMissionUIController != null)
            {
				var playerStateData = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerState();
				var missionBigChestData = Singleton<DataManagerImpl>.instance.GetMissionBigChestData(playerStateData.missionBigChest);
				// If the player has no big chest and missions are enabled, one is created. It is
				// then looked up again with the id on the player state fetched above. With no
				// chest, the button is hidden.
				if (missionBigChestData == null && Singleton<MetaMissionManagerImpl>.instance.IsMissionsEnabled())
				{
					Singleton<MetaMissionManagerImpl>.instance.CreateMissionBigChest();
					missionBigChestData = Singleton<DataManagerImpl>.instance.GetMissionBigChestData(playerStateData.missionBigChest);
				}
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
			if (endGameButton != null)
			{
				var canShowEndGameMap = Singleton<LevelManagerImpl>.instance.isLastLevelCompleted();
				endGameButton.SetActive(canShowEndGameMap);
			}
            if (sagaShortcutButton != null)
            {
                sagaShortcutButton.Init(true);
            }
            if (eventButton != null)
            {
                eventButton.Init(true);
            }
            if (avatarUIController != null)
            {
                PlaceData playerPlaceData = Singleton<PlaceManagerImpl>.instance.GetCurrentPlaceData();
                if (playerPlaceData != null && playerPlaceData.thumbnail != null)
                {
                    avatarUIController.SetData(playerPlaceData.thumbnail);
                    avatarUIController.Init(true);
                }
            }
            if (debugButton != null)
            {
                // The debug and player-selection entries appear only when Debug.isDebugBuild is
                // true, as in the editor and in development builds.
                debugButton.SetActive(Debug.isDebugBuild);
            }
            if (playerSelectionButton != null)
            {
                playerSelectionButton.SetActive(Debug.isDebugBuild);
            }
            if (specialOfferButton != null)
            {
				var shouldShowButton = false;
				specialOfferButton.SetActive(shouldShowButton);
            }
			_isShowed = true;
        }

		protected override void BackButtonActions()
		{
			// The quit prompt is offered only when no pop-up is queued and the QuitGame message
			// exists. The flag is set before showing so the accept handler can tell this prompt
			// apart from other confirm pop-ups.
			if (Singleton<PopUpManagerImpl>.instance.isQueueEmpty())
			{
				var messageQuit = Singleton<MessageManagerImpl>.instance.GetMessageData("QuitGame");
				if (messageQuit != null)
				{
					_quitPromptShowed = true;
					Singleton<PopUpManagerImpl>.instance.ShowPopUp(PopUpType.ConfirmationWithCancelButton, messageQuit, false, false, true);
				}
			}
		}

		#endregion

		/// <summary>
		/// Shows the place-unlocked pop-up after 0.5 seconds, only when the blackboard holds an
		/// unlocked place id.
		/// </summary>
		protected void ShowPlaceUnlocked()
		{
			string placeUnlockedId = Singleton<BlackboardImpl>.instance.transientData.meta.placeUnlockedId;
			if (!String.IsNullOrEmpty(placeUnlockedId))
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
			Singleton<PopUpManagerImpl>.instance.ShowPopUp(PopUpType.Debug, null, true, true);
		}

		public void ShowPlayerSelectionMenu()
		{
			Singleton<PopUpManagerImpl>.instance.ShowPopUp(PopUpType.PlayerSelection, null, true, true);
		}

		/// <summary>
		/// Starts from the last completed level; Play(levelId) then decides between level info and
		/// the locked-map notice.
		/// </summary>
		public void Play()
		{
			Play(_player.progression.lastCompleteLevel.levelId);
		}

		public void Play(string levelId, bool checkIsCompleted = true)
		{
			// Without the completion check, LevelInfo is forced open with the raw level id as its
			// data.
			if (checkIsCompleted == false)
			{
				Singleton<PopUpManagerImpl>.instance.ShowForcedPopUp(PopUpType.LevelInfo, levelId, false, false);
				return;
			}

			PlayerLevelData playerLevelData = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerLevelData(levelId);
			MapLevelData lastLevel = Singleton<MapManagerImpl>.instance.GetLastLevel(Singleton<MapManagerImpl>.instance.GetCurrentMapId());
			// Level info is shown unless the level is completed and is the current map's last
			// level. A completed level equal to the last level id gives MapLocked, and so does any
			// completed level when there is no last level. An uncompleted level, or a completed
			// one that is not last, gives level info.
			if (playerLevelData == null || 
				playerLevelData.isCompleted == false || 
				(lastLevel != null && !lastLevel.levelId.Equals(playerLevelData.levelId)))
			{
                _levelInfoShowed = true;
				bool canShowSpecialOffer = Singleton<SpecialOfferManagerImpl>.instance.canShowSpecialOffersInPlacement(Placement.PreLevel);
				StartLevelVideoRewardData startLevelVideoRewardData = Singleton<VideoRewardManagerImpl>.instance.GetStartLevelVideoRewardData();
				bool canShowVideoReward = startLevelVideoRewardData != null && Singleton<VideoRewardManagerImpl>.instance.CanShowVideoReward(startLevelVideoRewardData);
				// The pop-up data names the player's current level id, not the levelId argument.
				// The video id is empty when there is no start-level video reward.
				LevelInfoUIPopUpController.LevelInfoPopUpData levelInfo = new LevelInfoUIPopUpController.LevelInfoPopUpData(_player.progression.currentLevelId, null, canShowSpecialOffer, canShowVideoReward, startLevelVideoRewardData != null ? startLevelVideoRewardData.id : string.Empty);
				// An offer and a video together choose a SpecialOfferAndVideo variant, and
				// anything else gets plain LevelInfo; a difficult level picks the Difficult form.
				// For example, offer true and video false on a difficult level gives
				// LevelInfoDifficult.
				if (canShowSpecialOffer && canShowVideoReward)
                {
					if (Singleton<LevelManagerImpl>.instance.isDifficultLevel(levelInfo.levelId, Singleton<MapManagerImpl>.instance.GetCurrentMapId()))
					{
						Singleton<PopUpManagerImpl>.instance.ShowPopUp(PopUpType.LevelInfoSpecialOfferAndVideoDifficult, levelInfo, false, false, true);
					}
					else
					{
                    	Singleton<PopUpManagerImpl>.instance.ShowPopUp(PopUpType.LevelInfoSpecialOfferAndVideo, levelInfo, false, false, true);
					}
                }
				else
				{
					if (Singleton<LevelManagerImpl>.instance.isDifficultLevel(levelInfo.levelId, Singleton<MapManagerImpl>.instance.GetCurrentMapId()))
					{
						Singleton<PopUpManagerImpl>.instance.ShowPopUp(PopUpType.LevelInfoDifficult, levelInfo, false, false, true);
					}
					else
					{
                    	Singleton<PopUpManagerImpl>.instance.ShowPopUp(PopUpType.LevelInfo, levelInfo, false, false, true);
					}
				}
			}
            else
            {
                Singleton<PopUpManagerImpl>.instance.ShowPopUp(PopUpType.MapLocked, null);
            }
		}

		public void ShowSettings()
		{
			Singleton<PopUpManagerImpl>.instance.ShowPopUp(PopUpType.Settings, (object)false, false, true);
		}
		#region Coroutines

		protected IEnumerator ShowPlaceUnlockedCoroutine()
		{
			yield return new WaitForSeconds(0.5f);
			Singleton<PopUpManagerImpl>.instance.ShowPopUp(PopUpType.PlaceUnlocked, null);
			// Clearing the id after showing stops a later ShowPlaceUnlocked call from showing the
			// pop-up again.
			Singleton<BlackboardImpl>.instance.transientData.meta.placeUnlockedId = String.Empty;
		}

		protected IEnumerator inDelayed(float delay)
		{
			yield return new WaitForSeconds(delay);
			// Re-shows only if nothing is queued; otherwise the screen stays hidden until another
			// pop-up closes.
			if (animator != null && Singleton<PopUpManagerImpl>.instance.isQueueEmpty())
            {
				_isShowed = true;
				animator.SetTrigger(_inTrigger);
            }
		}
		#endregion


		public void LoseLive()
		{
			Singleton<PlayerManagerImpl>.instance.RemoveLivesFromCurrentPlayer(1);
		}

		public void PlayInfinite()
		{
			Singleton<PopUpManagerImpl>.instance.ShowPopUp(PopUpType.InfiniteMode, null);
		}


		#region Callbacks

		protected void PlayerManagerImpl_OnPlayerDataChanged(PlayerData player, bool sync)
		{
			_player = player;
			Refresh();
		}

        protected void PlayerManagerImpl_OnBoostersAdded(PlayerBoosterData booster)
        {
            // While a level-info pop-up from Play is open, a booster change reopens LevelInfo with
            // the level manager's current level id, not the data Play built.
            if (_levelInfoShowed)
            {
                Singleton<PopUpManagerImpl>.instance.ShowPopUp(PopUpType.LevelInfo, LevelManagerImpl.instance.GetCurrentLevelId());
            }
        }

		protected void UIPopUpController_OnShowed(UIPopUpController uiPopUpController)
		{
			if (uiPopUpController != null)
			{
				// Only LevelInfo and OpenReward hide the screen; the Difficult and SpecialOffer
				// level-info variants leave it shown.
				if (uiPopUpController.popUpType == PopUpType.LevelInfo || uiPopUpController.popUpType == PopUpType.OpenReward)
                {
                    if (animator != null && _isShowed == true)
                    {
						_isShowed = false;
						animator.SetTrigger(_outTrigger);
                    }
                }
			}
            // Any shown pop-up turns star checks off, and any close turns them back on. The video
            // reward handler requires them on.
            _checkStars = false;
        }

        protected void UIPopUpController_OnClosed(UIPopUpController uiPopUpController)
		{
			if (_isShowed == false)
            {
				// A closing Story pop-up re-shows the screen at once when the queue is empty.
				// Other pop-ups restart a 0.5 second inDelayed.
				if (uiPopUpController.popUpType == PopUpType.Story)
                {
					if (animator != null && Singleton<PopUpManagerImpl>.instance.isQueueEmpty())
					{
						_isShowed = true;
						animator.SetTrigger(_inTrigger);
					}
                }
				else
				{
					// This also cancels a pending ShowPlaceUnlockedCoroutine, not only an earlier
					// inDelayed.
					StopAllCoroutines();
					StartCoroutine(inDelayed(0.5f));
				}
			}
			if (uiPopUpController.popUpType == PopUpType.LevelInfo || uiPopUpController.popUpType == PopUpType.LevelInfoDifficult || uiPopUpController.popUpType == PopUpType.LevelInfoSpecialOfferAndVideo || uiPopUpController.popUpType == PopUpType.LevelInfoSpecialOfferAndVideoDifficult)
            {
				_levelInfoShowed = false;
            }
            _checkStars = true;
		}

		protected void HandleOnQuitConfirmed()
		{
			// Quits only when this screen set the flag in BackButtonActions; accepts from other
			// confirm pop-ups are ignored.
			if (_quitPromptShowed)
			{
				Application.Quit();
			}
		}

		protected void HandleOnQuitCancelled()
		{
			_quitPromptShowed = false;
		}

		protected void AddExtraStarUIPopUpController_OnStarArrived()
		{
			Refresh();
		}


		protected void VideoRewardManagerImpl_OnVideoRewardComplete(string videoRewardId)
		{
			// Grants the add-stars reward only for the video id held in _addStarVideoReward, and
			// only while star checks are on. The video is recorded, its starsToAdd go to star
			// mission progress, and StarsAdded is shown.
			if (!string.IsNullOrEmpty(videoRewardId) && _addStarVideoReward != null && _addStarVideoReward.id.Equals(videoRewardId) && _checkStars)
			{
				Singleton<PlayerManagerImpl>.instance.AddVideoRewardToPlayer(videoRewardId);
				Singleton<PlayerManagerImpl>.instance.AddCurrentPlayerStarMissionProgression(_addStarVideoReward.starsToAdd);
				Singleton<PopUpManagerImpl>.instance.ShowPopUp(PopUpType.StarsAdded);
			}
		}
		#endregion

        public void CheckInOutAnimation()
        {
            // iPhone X devices, detected through the camera service, use their own trigger pair.
            if (Contexts.sharedInstance.game.cameraService.instance.IsIphoneXDevice())
            {
                _inTrigger = IPHONE_X_IN_TRIGGER;
                _outTrigger = IPHONE_X_OUT_TRIGGER;
            }
            else
            {
                _inTrigger = IN_TRIGGER;
                _outTrigger = OUT_TRIGGER;
            }
        }
    }
}
