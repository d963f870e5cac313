/*
 * Runs the infinite daily-challenge mode: a game controller, Entitas features and reactive systems
 * for a chain of levels, with a game mode that moves between levels. On a win, the game mode
 * records the finished level in the blackboard's infinite data, asks DailyChallengeManagerImpl for
 * the next id and stores the current and last ids. The controller reads those ids back during
 * Clean to decide which entities must be rebuilt. The win and lose systems record the result for
 * the daily challenge and queue a level-finish command. Level-info pop-ups are reopened after they
 * are dismissed while more streaks remain.
 */
using System;
using UnityEngine;
using Priravex.Common;
using System.Collections;
using Priravex.Common.UI;
using TelleFen;
using System.Collections.Generic;
using GameDBLibrary;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Xml.Serialization;
using GameDBLibrary.Encrypt;
using UnityEngine.Advertisements;
using UnityEngine.Timeline;
using Facebook.Unity;
using Entitas;
using Screen = UnityEngine.Screen;

namespace Priravex.BSM
{
	/// <summary>
	/// Game controller that swaps in the infinite init and level features, and rebuilds stage or
	/// tile-collector entities when consecutive levels differ.
	/// </summary>
	public class InfiniteGameController : GameController
	{
		public const string INFINITE_GAMEPLAY_GAMEMODE = "GameplayInfinite";

		protected LevelJson currentLevel;
		protected LevelJson lastLevel;

		/// <summary>
		/// When false, canBeRestarted ignores the level comparison and defers to the base
		/// controller.
		/// </summary>
		public bool checkClean = false;

		public InfiniteGameController()
		{
		}

		protected override string getGameModeName()
		{
			return INFINITE_GAMEPLAY_GAMEMODE;
		}

		protected override Feature getLevelFeature(Contexts contexts)
		{
			return new InfiniteLevelFeature(contexts, "LevelSystems");
		}

		protected override Feature getGameInitFeature(Contexts contexts)
		{
			return new InfiniteGameInitFeature(contexts, "GameInitSystems");
		}
			
		/// <summary>
		/// Loads both levels from the blackboard ids before cleanup, so canBeRestarted compares the
		/// levels of the current transition; the blackboard must already be updated, as
		/// SelectNextLevel does.
		/// </summary>
		public override void Clean()
		{
			currentLevel = Singleton<LevelManagerImpl>.instance.GetLevelJson(Singleton<BlackboardImpl>.instance.transientData.infinite.currentLevel, true);
			lastLevel = Singleton<LevelManagerImpl>.instance.GetLevelJson(Singleton<BlackboardImpl>.instance.transientData.infinite.lastLevel, true);
			base.Clean();
		}

        /// <summary>
        /// With both levels known, stage entities always restart, and stage elements with obstacle
        /// data restart when the stage id changes. Tile-collector entities restart when the recipe
        /// tile collectors of the two levels have different ids; anything else is left to the base
        /// rule.
        /// </summary>
        public override bool canBeRestarted(GameEntity entity)
        {
			if (checkClean && lastLevel != null && currentLevel != null)
			{
				if (entity.isStage || (entity.isStageElement && entity.hasStageObstacleData && !lastLevel.levelConfig.stageId.Equals(currentLevel.levelConfig.stageId)))
				{
					return true;
				}

				if (entity.hasTileCollectorData)
				{
					RecipeTileCollectorConfigData tcCurrent = Singleton<RecipeManagerImpl>.instance.GetRecipeTileCollector(currentLevel.id);
					RecipeTileCollectorConfigData tcLast = Singleton<RecipeManagerImpl>.instance.GetRecipeTileCollector(lastLevel.id);
					if (tcCurrent != null && tcLast != null && !tcCurrent.id.Equals(tcLast.id))
					{
						return true;
					}
				}
			}
			return base.canBeRestarted(entity);
        }
    }

	/// <summary>
	/// Entitas runs these systems in the order added, so boards and shooter are set up before the
	/// stage is created, activated and destroyed, and conditions, HUD, character and camera follow.
	/// </summary>
	public class InfiniteGameInitFeature : Feature
	{
		public InfiniteGameInitFeature(Contexts contexts, string name)
			: base(name)
		{
			Add(new BoardInitializeSystem(contexts));
			Add(new NextBoardInitializeSystem(contexts));
			Add(new BoundInitializeSystem(contexts));
			Add(new ShooterInitializeSystem(contexts));
			Add(new ShooterRefreshSystem(contexts));
			Add(new StageInitializeSystem(contexts));
			Add(new InfiniteStageCreateSystem(contexts));
			Add(new StageActivateSystem(contexts));
			Add(new StageDestroySystem(contexts));
			Add(new ConditionsCreateSystem(contexts));
			Add(new ConditionsInitializeSystem(contexts));
			Add(new HudInitializeSystem(contexts));
			Add(new CharacterInitializeSystem(contexts));
			Add(new CameraInitializeSystem(contexts));
			Add(new CameraAdjustSystem(contexts));
			Add(new MissionCheckSystem(contexts));
		}
	}
}

namespace Priravex.BSM
{
	/// <summary>
	/// Game mode for infinite runs: it chains levels on a win, records a loss on quit, and reopens
	/// the level-info pop-up between levels.
	/// </summary>
	public class InfiniteGameplayGameMode : GameplayGameMode
	{
		/// <summary>
		/// Set while moving to the next level so CheckLevelInfo does not reopen the info pop-up
		/// meanwhile; cleared again after a win.
		/// </summary>
		protected bool isNextLevel;
		protected bool firstTime = true;

		public InfiniteGameplayGameMode()
		{
		}

		/// <summary>
		/// SelectNextLevel must run before Clean, because Clean reads the current and last level
		/// ids that SelectNextLevel writes to the blackboard.
		/// </summary>
		protected override void WinActions()
		{
			base.WinActions();

			SelectNextLevel();

			if (gameController != null)
			{
				gameController.Clean();
			}

			isNextLevel = false;
		}

		/// <summary>
		/// Input is turned off and the HUD restarted before the base moves on.
		/// </summary>
		public override void NextLevel()
		{
			Contexts.sharedInstance.gameState.ChangeInputState(false);
			if (HUDUIController != null)
			{
				HUDUIController.Restart();
			}

			isNextLevel = true;
			base.NextLevel();
		}

		/// <summary>
		/// The HUD in/out animation runs only on the first init of this mode; later inits only call
		/// Init.
		/// </summary>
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

		/// <summary>
		/// Acts only while a scene change is under way: it tracks the abandon, counts a
		/// daily-challenge loss, returns to the main menu and sets the "pref_show_next_level"
		/// preference to 0.
		/// </summary>
		public override void QuitLevel()
		{
			if (IsChangingScene)
			{
				if (Singleton<AnalyticsManagerImpl>.instance != null)
				{
					Singleton<AnalyticsManagerImpl>.instance.TrackGameAbandoned();
				}

				Singleton<PlayerManagerImpl>.instance.AddPlayerDailyChallengeLose(Singleton<PlayerManagerImpl>.instance.currentPlayerId, true);
				GoToMainMenu();
				PlayerPrefs.SetInt("pref_show_next_level", 0);
			}
		}

		/// <summary>
		/// Adds the finished level to levelsPlayed before drawing, so a pool rebuilt with
		/// checkCompleted skips it. The current level becomes lastLevel and the drawn id becomes
		/// current, and the level JSON changes only if the new id resolves.
		/// </summary>
		protected virtual void SelectNextLevel()
        {
			string lastLevel = Singleton<BlackboardImpl>.instance.transientData.infinite.currentLevel;
			Singleton<BlackboardImpl>.instance.transientData.infinite.levelsPlayed.Add(lastLevel);
			string newLevel = Singleton<DailyChallengeManagerImpl>.instance.GetInfiniteLevelId(true);
			Singleton<BlackboardImpl>.instance.transientData.infinite.currentLevel = newLevel;
            Singleton<BlackboardImpl>.instance.transientData.infinite.lastLevel = lastLevel;
			LevelJson levelJson = Singleton<LevelManagerImpl>.instance.GetLevelJson(newLevel, true);

			if (levelJson != null)
			{
				Singleton<LevelManagerImpl>.instance.SetCurrentLevelJson(levelJson);
			}
        }

		/// <summary>
		/// Only the three infinite info and win pop-ups are remembered, as the type that
		/// CheckLevelInfo will show again.
		/// </summary>
		protected override void HandleOnPopUpShowed(UIPopUpController popUp)
        {
			if (popUp != null)
			{
				if (popUp.popUpType == PopUpType.InfiniteLevelInfo ||
					popUp.popUpType == PopUpType.InfiniteLevelInfoOfferAndVideo ||
					popUp.popUpType == PopUpType.InfiniteWinLevel)
				{

					levelInfoWasShowed = true;
					levelInfoType = popUp.popUpType;
				}
			}
        }

        /// <summary>
        /// Stopping all coroutines cancels any pending check, so at most one delayed reopen is
        /// waiting.
        /// </summary>
        protected override void HandleOnPopUpDismissed(UIPopUpController popUp)
		{
			StopAllCoroutines();
            if (levelInfoWasShowed && popUp.popUpType != PopUpType.OpenReward)
			{
                StartCoroutine(CheckLevelInfo());
            }
		}

		/// <summary>
		/// After one second, shows the remembered pop-up again if the queue is empty, no quit or
		/// next-level move is in progress, and the current config still has a streak at the
		/// player's streak index.
		/// </summary>
		protected override IEnumerator CheckLevelInfo()
		{
            yield return new UnityEngine.WaitForSeconds(1.0f);

            if (Singleton<PopUpManagerImpl>.instance.isQueueEmpty() && levelInfoWasShowed && !isQuitingLevel && !isNextLevel && Singleton<DailyChallengeManagerImpl>.instance.thereAreMoreStreaks())
			{
                Singleton<PopUpManagerImpl>.instance.ShowPopUp((int)levelInfoType);
            }
        }
	}
}

namespace Priravex.BSM
{
	public class InfiniteLevelFeature : Feature
	{
		public InfiniteLevelFeature(Contexts contexts, string name)
			: base(name)
		{
			Add(new LevelInitializeSystem(contexts));
			Add(new ContinueLoseSystem(contexts));
			Add(new InfiniteLevelWinSystem(contexts));
			Add(new InfiniteLevelLoseSystem(contexts));
			Add(new LevelFinishSystem(contexts));
		}
	}

	/// <summary>
	/// Reacts to a LevelLose component being added; only the first collected entity is handled,
	/// even if several arrive in one frame.
	/// </summary>
	public sealed class InfiniteLevelLoseSystem : ReactiveSystem<GameEntity>
	{
		private readonly GameContext _gameContext;
		private readonly GameStateContext _gameStateContext;

		public InfiniteLevelLoseSystem(Contexts contexts) : base(contexts.game)
		{
			_gameContext = contexts.game;
			_gameStateContext = contexts.gameState;
		}

		protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
		{
			return context.CreateCollector(GameMatcher.LevelLose.Added());
		}

		protected override bool Filter(GameEntity entity)
		{
			return (!entity.isDestroyed);
		}

		protected override void Execute(List<GameEntity> entities)
		{
			var entity = entities[0];

			loseActions();

			entity.isDestroyed = false;
		}

		/// <summary>
		/// Stores a false result, tells the game mode it lost, counts a daily-challenge loss, and
		/// then queues the finish command.
		/// </summary>
		private void loseActions()
		{
			_gameStateContext.ReplaceGameResult(false);
			Singleton<GameManagerImpl>.instance.CurrentGameplayGameMode.Lose();
			Singleton<PlayerManagerImpl>.instance.AddPlayerDailyChallengeLose(Singleton<PlayerManagerImpl>.instance.currentPlayerId, true);
			_gameContext.CreateLevelFinishCommand();
		}
	}

	/// <summary>
	/// Reacts to LevelWin being added; marks the first entity consumed and runs the win steps once.
	/// </summary>
	public sealed class InfiniteLevelWinSystem : ReactiveSystem<GameEntity>
	{
		private readonly GameContext _gameContext;
		private readonly GameStateContext _gameStateContext;

		public InfiniteLevelWinSystem(Contexts contexts) : base(contexts.game)
		{
			_gameContext = contexts.game;
			_gameStateContext = contexts.gameState;
		}

		protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
		{
			return context.CreateCollector(GameMatcher.LevelWin.Added());
		}

		protected override bool Filter(GameEntity entity)
		{
			return (!entity.isDestroyed);
		}

		protected override void Execute(List<GameEntity> entities)
		{
			var entity = entities[0];
			entity.isConsumed = true;

			winActions();
		}

		/// <summary>
		/// The daily-challenge win is recorded before the game mode's Win runs, and the finish
		/// command is created last.
		/// </summary>
		private void winActions()
		{
			_gameStateContext.ReplaceGameResult(true);
			Singleton<PlayerManagerImpl>.instance.AddPlayerDailyChallengeWin(Singleton<PlayerManagerImpl>.instance.currentPlayerId, true);
			Singleton<GameManagerImpl>.instance.CurrentGameplayGameMode.Win();
			_gameContext.CreateLevelFinishCommand();

		}
	}

	/// <summary>
	/// Handles StageCreate commands, reusing the single stage entity when restarting or when one
	/// already exists, and otherwise asking StageManagerImpl for a new one at the level's stage
	/// position.
	/// </summary>
	public sealed class InfiniteStageCreateSystem : ReactiveSystem<GameEntity>
	{
		private readonly GameContext _context;
		private readonly IGroup<GameEntity> _stageGroup;

		public InfiniteStageCreateSystem(Contexts contexts) : base(contexts.game)
		{
			_context = contexts.game;
			_stageGroup = _context.GetGroup(GameMatcher.Stage);
		}

		protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
		{
			return context.CreateCollector(GameMatcher.StageCreate.Added());
		}

		protected override bool Filter(GameEntity entity)
		{
			return (!entity.isConsumed);
		}

		protected override void Execute(List<GameEntity> entities)
		{
			var entity = entities[0];
			var levelEntity = _context.levelEntity;

			GameEntity stageEntity = null;
			if (Contexts.sharedInstance.gameState.isRestarting || (_stageGroup != null && _stageGroup.GetSingleEntity() != null))
			{
				stageEntity = _stageGroup.GetSingleEntity();
			}
			else
			{
				stageEntity = Singleton<StageManagerImpl>.instance.GetNewGameStageEntity(entity.stageCreate.stageId, levelEntity.levelConfig.stagePosition);
			}

			// Activation goes through a separate command entity carrying StageActivate for the
			// activate system to pick up.
			if (stageEntity != null)
			{
				var cmd = _context.CreateEntity();
				cmd.AddStageActivate(stageEntity);
			}
			else
			{
				Debug.LogError("[" + GetType().Name + "] Unable to create stage: NULL entity.");
			}

			// The command entity is consumed and destroyed so it is not handled again.
			entity.isConsumed = true;
			entity.isDestroyed = true;
		}
	}
}

namespace Priravex.BSM
{
	/// <summary>
	/// Abstract base that keeps the library DataController's constraints: T a class with a
	/// parameterless constructor and K a RowBase.
	/// </summary>
	public abstract class DataController<T, K> : TelleFen.DataController<T, K> where T : class, new () where K : RowBase
	{
		protected DataController()
        {

        }
	}

	/// <summary>
	/// Subclass of Singleton&lt;DataManagerImpl&gt; with no members of its own.
	/// </summary>
	public class DataManager : Singleton<DataManagerImpl>
	{
		public DataManager()
		{
		}
	}
}
