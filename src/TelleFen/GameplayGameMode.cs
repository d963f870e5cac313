/*
 * The lifecycle overrides load controllers, initialise the manager singletons, then set the
 * GameController's config id from the current level and start, restart or finish the game. Win and
 * lose first track analytics, then run a virtual hook, then update the HUD, and every HUD call is
 * skipped while no HUD controller exists. Pop-up handlers are bound and unbound alongside the base
 * events, and a dismissal after the level info was shown restarts the CheckLevelInfo coroutine.
 * Mission checks pass the gameState stats lists of destroyed tiles and layers to subscribers and
 * then clear them, so each entry is reported once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Priravex.Common;
using Priravex.BSM;
using Priravex.Common.UI;

namespace TelleFen
{
	/// <summary>
	/// Gameplay mode: starts, restarts and finishes the level through a GameController, shows the
	/// level's results through the HUD and raises static events for mission tracking. The
	/// infinite and event modes derive from it and re-show their level info pop-up.
	/// </summary>
	public class GameplayGameMode : GameMode
	{
		/// <summary>
		/// Subscribers receive the live gameState stats list, which is cleared right after the
		/// call, so they must copy anything they keep.
		/// </summary>
		public static event Action<List<TileDestroyedData>> OnMissionTilesCheck;

		/// <summary>
		/// Same contract as OnMissionTilesCheck, for destroyed layers.
		/// </summary>
		public static event Action<List<LayerDestroyedData>> OnMissionLayerCheck;

		/// <summary>
		/// Raised at the end of NextLevel, even when no GameController exists.
		/// </summary>
		public static event Action OnNextLevelSelected;

		/// <summary>
		/// If not assigned, LoadControllers takes one from the scene or creates it on a new
		/// GameObject.
		/// </summary>
		public GameController gameController;

		/// <summary>
		/// May stay null, since LoadControllers has no fallback for it; every HUD call below checks
		/// for null first.
		/// </summary>
		public HUDUIController HUDUIController;
		
		/// <summary>
		/// Set to true only by GoToMainMenu when a GameController exists; it is also settable
		/// through SetQuitingLevel and read through IsQuitingLevel.
		/// </summary>
		protected bool isQuitingLevel;

		/// <summary>
		/// This class never sets it; while it stays false, dismissals do nothing.
		/// </summary>
		protected bool levelInfoWasShowed;

		protected PopUpType levelInfoType;

		public void Start()
		{
			// Unity calls this once after the object is enabled, before its first Update.
			StartGameMode();
		}

		protected override void BindEvents()
		{
			base.BindEvents();
			// These events are static, so the matching removal in UnBindEvents is needed, or they
			// keep a reference to this mode and keep calling it after it is gone.
			UIPopUpController.OnShowed += HandleOnPopUpShowed;
			PopUpManagerImpl.OnPopUpDismissed += HandleOnPopUpDismissed;
		}

		protected override void UnBindEvents()
		{
			base.UnBindEvents();
			UIPopUpController.OnShowed -= HandleOnPopUpShowed;
			PopUpManagerImpl.OnPopUpDismissed -= HandleOnPopUpDismissed;
		}

		/// <summary>
		/// Modes with a level info pop-up note here when it was shown.
		/// </summary>
		protected virtual void HandleOnPopUpShowed(UIPopUpController popUp)
		{
		}

		/// <summary>
		/// Once a level info pop-up was shown, every dismissal restarts the delayed check that
		/// may show it again.
		/// </summary>
		protected virtual void HandleOnPopUpDismissed(UIPopUpController popUp)
		{
			if (levelInfoWasShowed)
			{
				// StopAllCoroutines cancels a pending check, along with any other coroutine on
				// this behaviour, so only one check is waiting at a time.
				StopAllCoroutines();
				StartCoroutine(CheckLevelInfo());
			}
		}

		protected virtual IEnumerator CheckLevelInfo()
		{
			// The base version ends at once, so the restart on dismissal has no effect unless a
			// subclass overrides it.
			yield break;
		}

		protected override void LoadControllers()
		{
			// Resolution order is the assigned field, then any GameController in the scene, then a
			// new GameObject given one, so the field is set after this block.
			if (gameController == null)
			{
				gameController = GameObject.FindObjectOfType<GameController>();
				if (gameController == null)
				{
					GameObject _go = new GameObject("GameController");
					gameController = _go.AddComponent<GameController>();
				}
			}
			if (HUDUIController == null)
			{
				HUDUIController = GameObject.FindObjectOfType<HUDUIController>();
			}
		}

		protected override void InitControllers()
		{
	        // The managers are initialised in this fixed order with the flag passed to each, and
	        // the GameController is initialised only after all of them.
	        Singleton<BlackboardImpl>.instance.Init();
			Singleton<DataManagerImpl>.instance.Init(true);

			Singleton<LevelManagerImpl>.instance.Init(true);
			Singleton<LocalizationManagerImpl>.instance.Init(false);

			Singleton<BoardManagerImpl>.instance.Init(true);
			Singleton<StageManagerImpl>.instance.Init(true);
			Singleton<CharacterManagerImpl>.instance.Init(true);
			Singleton<ShooterManagerImpl>.instance.Init(true);

			Singleton<GameConfigManagerImpl>.instance.Init(true);
			Singleton<ScoreManagerImpl>.instance.Init(true);

			Singleton<EffectManagerImpl>.instance.Init(false);

			Singleton<AnalyticsManagerImpl>.instance.Init(false);
			Singleton<PopUpManagerImpl>.instance.Init(false);
			Singleton<StoreManagerImpl>.instance.Init(false);
			Singleton<MetaMissionManagerImpl>.instance.Init(false);
			Singleton<MissionManagerImpl>.instance.Init(true);

			if (gameController != null)
				gameController.Init();
		}

        protected override void StartActions()
        {
	        base.StartActions();

	        // Start uses Init's default argument, while RestartActions passes false.
	        Init();
	        if (gameController != null)
	        {
	            // An empty id keeps whatever gameConfigId the controller already had.
	            string _gameModeId = Singleton<LevelManagerImpl>.instance.GetCurrentLevelGameModeId();
	            if(!string.IsNullOrEmpty(_gameModeId))
	                gameController.gameConfigId = _gameModeId;

		        gameController.StartGame();
	        }
        }

        protected override void RestartActions()
        {
	        Init(false);
	        if (gameController != null)
	        {
	            string _gameModeId = Singleton<LevelManagerImpl>.instance.GetCurrentLevelGameModeId();
	            if(!string.IsNullOrEmpty(_gameModeId))
	                gameController.gameConfigId = _gameModeId;
		        
		        gameController.RestartGame();
	        }
        }

        protected override void FinishActions()
        {
	        base.FinishActions();
	        if (gameController != null)
	        {
		        gameController.FinishGame();
	        }
        }

        public virtual List<string> GetCurrentPlayerActivePowerUps()
		{
			// The base mode returns null rather than an empty list, so callers must check for
			// null.
			return null;
		}

		/// <summary>
		/// Returns true when either check holds.
		/// </summary>
		public bool isGameStopped()
		{
			bool _result = false;
			// The || operator short-circuits, so gameplayGameModeEntity is read only when the
			// gameState context exists.
			if (Contexts.sharedInstance.gameState == null ||
			    Contexts.sharedInstance.gameState.gameplayGameModeEntity == null)
				_result = true;
			return _result;
		}

		public virtual void Win()
		{
			// Order is analytics, then the WinActions hook for subclasses, then the HUD win
			// display; Lose follows the same order.
			Singleton<AnalyticsManagerImpl>.instance.TrackGameWin();
			WinActions();
			if (HUDUIController != null)
			{
				HUDUIController.Win();
			}
		}

		protected virtual void WinActions()
		{
		}

		public virtual void Lose()
		{
			Singleton<AnalyticsManagerImpl>.instance.TrackGameLose();
			LoseActions();
			if (HUDUIController != null)
			{
				HUDUIController.Lose();
			}
		}
		
		protected virtual void LoseActions()
		{
		}

		public virtual void PartyTime()
		{
			if (HUDUIController != null)
			{
				HUDUIController.PartyTime();
			}
		}

		public virtual void YouDidIt()
		{
			if (HUDUIController != null)
			{
				HUDUIController.YouDidIt();
			}
		}
        
		public virtual void InitHUD()
		{
			if (HUDUIController != null)
			{
				HUDUIController.Init(true);
			}
		}
		
		public virtual void ShowShooter(bool show)
		{
			if (HUDUIController != null)
			{
				HUDUIController.ShowShooter(show);
			}
		}

		public virtual void CleanWinCondition()
		{
			if (HUDUIController != null)
			{
				HUDUIController.CleanWinCondition();
			}
		}

		public virtual void InitializeWinCondtions()
		{
			if (HUDUIController != null)
			{
				HUDUIController.InitWinCondition();
			}
		}

		public virtual void ShowGoals()
		{
			// If StoryManagerImpl has story data for the current level id, pop-up 37 is shown;
			// otherwise pop-up 8 is shown.
			bool _hasStory = hasStory(Singleton<LevelManagerImpl>.instance.GetCurrentLevelId());

			if (_hasStory)
			{
				Singleton<PopUpManagerImpl>.instance.ShowPopUp(37);
			}

			else
			{
				Singleton<PopUpManagerImpl>.instance.ShowPopUp(8);
			}
		}

		protected bool hasStory(string levelId)
		{
			// Init(false) runs on every call, before the lookup.
			Singleton<StoryManagerImpl>.instance.Init(false);

			return Singleton<StoryManagerImpl>.instance.GetStoryDataLevel(levelId) != null;
		}

		public virtual void ShowTutorial(LevelTutorialData data)
		{
			Singleton<PopUpManagerImpl>.instance.ShowPopUp(25, data, false, false, true);
		}

		public virtual void ShowContinueLevel()
		{
			if (HUDUIController != null)
			{
				HUDUIController.ShowContinuePopUp();
			}
		}

		public virtual void Restart()
        {
			// Music and score are reset first, then continues, then listeners are notified before
			// the controller restarts the level.
			Singleton<SoundManagerImpl>.instance.PlayGamePlayMusic();

			Singleton<ScoreManagerImpl>.instance.Restart();
			Singleton<ContinueManagerImpl>.instance.ResetContinues();
			NotifyGameModeRestarted();
			if (gameController != null)
			{
				gameController.RestartGame();
			}
        }

		public virtual void NextLevel()
		{
			Singleton<SoundManagerImpl>.instance.PlayGamePlayMusic();

			Singleton<ContinueManagerImpl>.instance.ResetContinues();
			if (gameController != null)
			{
				gameController.NextLevel();
				
			}
			
			if (OnNextLevelSelected != null)
				OnNextLevelSelected();
		}

		public virtual void GoToMainMenu()
		{
			// Acts only while IsChangingScene is true, and clears it at once, so a second call
			// does nothing until the flag is set again.
			if (IsChangingScene == true)
			{
				IsChangingScene = false;
				// Clears the saved in-progress marker and level start time in PlayerPrefs.
				PlayerPrefs.SetInt("LEVEL_IN_PROGRESS", 0);
				PlayerPrefs.SetString("START_LEVEL_TIME", string.Empty);
				
				Singleton<ContinueManagerImpl>.instance.ResetContinues();
				
				Singleton<AnalyticsManagerImpl>.instance.TrackFTUEInteraction("EndLevel" + Singleton<LevelManagerImpl>.instance.GetCurrentLevelId());
				if (gameController != null)
				{
					isQuitingLevel = true;

					// If the player's current place id resolves to place data with a non-empty
					// zone trigger, that sound plays before the menu music starts.
					string _placeId = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerCurrenPlaceId();
					if (!string.IsNullOrEmpty(_placeId))
					{
						PlaceData _place = Singleton<Priravex.BSM.DataManagerImpl>.instance.GetPlaceData(_placeId);
						if (_place != null)
						{
							if (!string.IsNullOrEmpty(_place.zoneTrigger))
							{
								Singleton<SoundManagerImpl>.instance.PlaySound(_place.zoneTrigger);
							}
						}
					}

					Singleton<SoundManagerImpl>.instance.PlayMenuMusic();
					// The scene switch and isQuitingLevel happen only on this path, when a
					// GameController exists.
					gameController.SwtichScene(2);
				}
			}
		}

		public virtual void QuitLevel()
		{
			if (IsChangingScene == true)
			{
				if (Singleton<AnalyticsManagerImpl>.instance != null)
				{
					Singleton<AnalyticsManagerImpl>.instance.TrackGameAbandoned();
				}
				// The level id comes from the game context's levelService rather than from
				// LevelManagerImpl.
				Singleton<PlayerManagerImpl>.instance.AddLevelFailedToCurrentPlayer(Contexts.sharedInstance.game.levelService.instance.GetCurrentLevelId(), -1f, -1, true, true);

				// GoToMainMenu re-checks IsChangingScene and clears it, so the pref below is
				// written after the flag is already false.
				GoToMainMenu();
				PlayerPrefs.SetInt("pref_show_next_level", 0);
			}
		}

		public virtual void ForceNotifyStarted()
		{
			// The flag is cleared first, so it is already false when NotifyGameModeStarted's
			// listeners run.
			Contexts.sharedInstance.gameState.isRestarting = false;
			NotifyGameModeStarted();
		}

		public virtual void CheckTilesMissions()
		{
			// With three destroyed tiles, subscribers get that list of three and it is then
			// emptied; an empty list raises nothing.
			if (Contexts.sharedInstance.gameState.stats.tilesDestoyed.Count > 0)
			{
				if (OnMissionTilesCheck != null)
				{
					OnMissionTilesCheck(Contexts.sharedInstance.gameState.stats.tilesDestoyed);
				}
				// The list is cleared even with no subscribers, so entries are dropped rather than
				// kept for later.
				Contexts.sharedInstance.gameState.stats.tilesDestoyed.Clear();
			}

			if (Contexts.sharedInstance.gameState.stats.layersDestoyed.Count > 0)
			{
				if (OnMissionLayerCheck != null)
				{
					OnMissionLayerCheck(Contexts.sharedInstance.gameState.stats.layersDestoyed);
				}
				Contexts.sharedInstance.gameState.stats.layersDestoyed.Clear();
			}
		}

		public virtual void SetQuitingLevel(bool quitLevel)
		{
			isQuitingLevel = quitLevel;
		}

		public virtual bool IsQuitingLevel()
		{
			return isQuitingLevel;
		}
	}
}
