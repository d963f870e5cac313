using System.Collections.Generic;
using UnityEngine;
using Priravex.BSM;

namespace TelleFen
{
	/// <summary>
	/// Holds the level being played and reads level files: each Level row names the resource that
	/// holds its LevelJson. Remote level settings (stage, win conditions) apply over the file.
	/// </summary>
	public class LevelManagerImpl : Priravex.Common.Manager
	{
		public static LevelManagerImpl instance { get { return Singleton<LevelManagerImpl>.instance; } }
		public static LevelManagerImpl Instance { get { return instance; } }

		protected LevelJson currentLevelJson;
		protected Dictionary<string, LevelJson> levelFiles = new Dictionary<string, LevelJson>();

		/// <summary>
		/// A forced Init reads the files again, as the DB they come from may have been reloaded.
		/// </summary>
		protected override void LoadData()
		{
			levelFiles.Clear();
		}

		#region Current level

		public void SetCurrentLevelJson(LevelJson level)
		{
			currentLevelJson = level;
		}

		public LevelJson GetCurrentLevelJson()
		{
			return currentLevelJson;
		}

		/// <summary>
		/// With no level set, the player's current level.
		/// </summary>
		public string GetCurrentLevelId()
		{
			if (currentLevelJson != null)
			{
				return currentLevelJson.id;
			}
			return Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerCurrentLevelId();
		}

		public LevelData GetCurrentLevelData()
		{
			return GetLevelData(GetCurrentLevelId());
		}

		public string GetCurrentLevelGameModeId()
		{
			LevelData data = GetCurrentLevelData();
			return data != null ? data.gameMode : null;
		}

		public List<LevelWinConditionData> GetCurrentLevelWinConditions()
		{
			return currentLevelJson != null && currentLevelJson.levelConfig != null ? currentLevelJson.levelConfig.winConditions : null;
		}

		public List<string> GetCurrentLevelPowerUps()
		{
			return currentLevelJson != null && currentLevelJson.levelConfig != null ? currentLevelJson.levelConfig.powerUps : null;
		}

		public List<RecipeData> GetCurrentLevelRecipes()
		{
			LevelData data = GetCurrentLevelData();
			return data != null && data.recipesList != null ? new List<RecipeData>(data.recipesList) : new List<RecipeData>();
		}

		#endregion

		#region Levels

		public LevelData GetLevelData(string levelId)
		{
			return string.IsNullOrEmpty(levelId) ? null : Singleton<DataManagerImpl>.instance.GetLevelData(levelId);
		}

		/// <summary>
		/// The level's file, parsed once. Unless ignoreRemoteConfig, a copy carrying the stage and win
		/// conditions the remote config sets for this level. Null when the row or its file is missing.
		/// </summary>
		public LevelJson GetLevelJson(string levelId, bool ignoreRemoteConfig = false)
		{
			LevelJson level = null;
			if (!string.IsNullOrEmpty(levelId) && !levelFiles.TryGetValue(levelId, out level))
			{
				level = loadLevelFile(levelId);
				if (level != null)
				{
					levelFiles[levelId] = level;
				}
			}

			if (level != null && !ignoreRemoteConfig)
			{
				RemoteConfigManagerImpl remoteConfig = Singleton<RemoteConfigManagerImpl>.instance;
				string stageId = remoteConfig.GetRemoteStageId(levelId);
				List<LevelWinConditionData> winConditions = remoteConfig.GetRemoteWinConditionLevelsConfig(levelId);
				if (!string.IsNullOrEmpty(stageId) || winConditions != null)
				{
					level = (LevelJson)level.Clone();
					if (!string.IsNullOrEmpty(stageId))
					{
						level.levelConfig.stageId = stageId;
					}
					if (winConditions != null)
					{
						level.levelConfig.winConditions = winConditions;
					}
				}
			}
			return level;
		}

		protected LevelJson loadLevelFile(string levelId)
		{
			LevelData data = GetLevelData(levelId);
			TextAsset file = data != null && !string.IsNullOrEmpty(data.resourcePath) ? Resources.Load<TextAsset>(data.resourcePath) : null;
			if (file == null)
			{
				Debug.LogWarning("[" + GetType().Name + "] No level file for " + levelId);
				return null;
			}

			LevelJson level = Newtonsoft.Json.JsonConvert.DeserializeObject<LevelJson>(file.text);
			if (level != null && string.IsNullOrEmpty(level.id))
			{
				level.id = levelId;
			}
			return level;
		}

		public string GetLevelName(string levelId)
		{
			LevelData data = GetLevelData(levelId);
			return data != null ? data.gameName : levelId;
		}

		public List<string> GetLevelBoardsId(string levelId)
		{
			List<string> boardIds = new List<string>();
			LevelJson level = levelId != null && currentLevelJson != null && levelId.Equals(currentLevelJson.id) ? currentLevelJson : GetLevelJson(levelId);
			if (level != null && level.boardDataList != null)
			{
				foreach (BoardData board in level.boardDataList)
				{
					boardIds.Add(board.boardId);
				}
			}
			return boardIds;
		}

		public List<LevelWinConditionData> GetLevelWinConditions(string levelId)
		{
			LevelJson level = GetLevelJson(levelId);
			return level != null && level.levelConfig != null ? level.levelConfig.winConditions : null;
		}

		public WinConditionData GetWinConditionData(string id)
		{
			return Singleton<DataManagerImpl>.instance.GetWinConditionData(id);
		}

		public LoseConditionData GetLoseConditionData(string id)
		{
			return Singleton<DataManagerImpl>.instance.GetLoseConditionData(id);
		}

		/// <summary>
		/// Without a view given, the level gets its own root object, which the boards are parented to.
		/// </summary>
		public GameEntity GetNewLevelEntity(LevelJson level, IViewController viewController)
		{
			return Contexts.sharedInstance.game.levelService.instance.CreateLevel(level, viewController ?? new GameObject(level.id).AddComponent<UnityViewController>());
		}

		/// <summary>
		/// The remote config's difficulty wins over the map's; any difficulty above 0 is difficult.
		/// </summary>
		public bool isDifficultLevel(string levelId, string mapId)
		{
			int difficulty = Singleton<RemoteConfigManagerImpl>.instance.GetRemoteLevelDifficulty(levelId);
			if (difficulty < 0)
			{
				difficulty = Singleton<MapManagerImpl>.instance.GetLevelDifficulty(mapId, levelId);
			}
			return difficulty > 0;
		}

		public bool IsLevelCompleted(string levelId)
		{
			PlayerLevelData playerLevel = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerLevelData(levelId);
			return playerLevel != null && playerLevel.isCompleted;
		}

		/// <summary>
		/// True once the player has completed the last level of the current map.
		/// </summary>
		public bool isLastLevelCompleted()
		{
			MapManagerImpl maps = Singleton<MapManagerImpl>.instance;
			MapLevelData lastLevel = maps.GetLastLevel(maps.GetCurrentMapId());
			return lastLevel != null && IsLevelCompleted(lastLevel.levelId);
		}

		#endregion
	}
}
