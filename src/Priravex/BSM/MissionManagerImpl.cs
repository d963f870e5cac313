using System.Collections.Generic;
using Priravex.Common;
using TelleFen;

namespace Priravex.BSM
{
	/// <summary>
	/// Level missions (keyed by the level that completes them, each unlocking a recipe) and star
	/// missions, both in order of their index.
	/// </summary>
	public class MissionManagerImpl : Manager
	{
		public static MissionManagerImpl instance { get { return Singleton<MissionManagerImpl>.instance; } }

		protected List<MissionLevelData> levelMissions;
		protected List<MissionStarData> starMissions;

		protected override void LoadData()
		{
			levelMissions = Singleton<DataManagerImpl>.instance.GetLevelMissionsData() ?? new List<MissionLevelData>();
			starMissions = Singleton<DataManagerImpl>.instance.GetStarMissionsData() ?? new List<MissionStarData>();
			levelMissions.Sort((a, b) => a.index.CompareTo(b.index));
			starMissions.Sort((a, b) => a.index.CompareTo(b.index));
		}

		public MissionLevelData GetLevelMissionData(string id)
		{
			return string.IsNullOrEmpty(id) ? null : Singleton<DataManagerImpl>.instance.GetLevelMissionData(id);
		}

		public MissionLevelData GetLevelMissionData(int index)
		{
			Init();
			return levelMissions.Find(m => m != null && m.index == index);
		}

		public MissionLevelData GetIndexMissionData(int index)
		{
			return GetLevelMissionData(index);
		}

		public MissionLevelData GetFirstLevelMissionData()
		{
			Init();
			return levelMissions.Count > 0 ? levelMissions[0] : null;
		}

		public MissionStarData GetStarMissionData(string id)
		{
			return string.IsNullOrEmpty(id) ? null : Singleton<DataManagerImpl>.instance.GetStarMissionData(id);
		}

		public MissionStarData GetStarMissionData(int index)
		{
			Init();
			return starMissions.Find(m => m != null && m.index == index);
		}

		public MissionStarData GetFirstStarMissionData()
		{
			Init();
			return starMissions.Count > 0 ? starMissions[0] : null;
		}

		/// <summary>
		/// The level mission that unlocks the recipe.
		/// </summary>
		public MissionLevelData GetMissionDataFromRecipe(string recipeId)
		{
			Init();
			return string.IsNullOrEmpty(recipeId) ? null : levelMissions.Find(m => m != null && recipeId.Equals(m.unlockedRecipeId));
		}

		/// <summary>
		/// The name of the level whose mission unlocks the recipe; empty when none does.
		/// </summary>
		public string GetLevelFromRecipe(string recipeId)
		{
			MissionLevelData mission = GetMissionDataFromRecipe(recipeId);
			return mission != null ? Singleton<LevelManagerImpl>.instance.GetLevelName(mission.id) : string.Empty;
		}
	}
}
