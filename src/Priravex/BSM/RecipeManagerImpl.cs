using System.Collections.Generic;
using Priravex.Common;
using TelleFen;

namespace Priravex.BSM
{
	/// <summary>
	/// Recipes: their data, the tile collector each uses per win condition and collector kind, and
	/// the saga the player may play next.
	/// </summary>
	public class RecipeManagerImpl : Manager
	{
		public static RecipeManagerImpl instance { get { return Singleton<RecipeManagerImpl>.instance; } }

		public RecipeData GetRecipeData(string recipeId)
		{
			return string.IsNullOrEmpty(recipeId) ? null : Singleton<DataManagerImpl>.instance.GetRecipeData(recipeId);
		}

		/// <summary>
		/// The collector of a level: its first recipe, first win condition and collector kind.
		/// </summary>
		public RecipeTileCollectorConfigData GetRecipeTileCollector(string levelId)
		{
			LevelManagerImpl levels = Singleton<LevelManagerImpl>.instance;
			LevelData level = levels.GetLevelData(levelId);
			List<LevelWinConditionData> winConditions = levels.GetLevelWinConditions(levelId);
			if (level == null || level.recipesList == null || level.recipesList.Count == 0 || winConditions == null || winConditions.Count == 0)
			{
				return null;
			}
			return findTileCollector(level.recipesList[0], winConditions[0].id, level.tileCollectorType);
		}

		public RecipeTileCollectorConfigData GetRecipeTileCollector(string recipeId, string winConditionId, TileCollectorType tileCollectorType)
		{
			return findTileCollector(GetRecipeData(recipeId), winConditionId, tileCollectorType);
		}

		public string GetRecipeTileRescueId(RecipeData recipe, string winConditionId, TileCollectorType tileCollectorType)
		{
			RecipeTileCollectorConfigData config = findTileCollector(recipe, winConditionId, tileCollectorType);
			return config != null ? config.tileRescueId : null;
		}

		protected RecipeTileCollectorConfigData findTileCollector(RecipeData recipe, string winConditionId, TileCollectorType tileCollectorType)
		{
			if (recipe == null || recipe.tileCollectorConfigDataList == null)
			{
				return null;
			}
			return recipe.tileCollectorConfigDataList.Find(c => c != null && c.winConditionId == winConditionId && c.tileCollectorType == tileCollectorType);
		}

		/// <summary>
		/// The first saga recipe (one with a map) the player has available and not completed; empty
		/// when there is none.
		/// </summary>
		public string GetNextRecipeSagaToComplete()
		{
			List<RecipeData> recipes = Singleton<DataManagerImpl>.instance.GetRecipes();
			if (recipes != null)
			{
				PlayerManagerImpl players = Singleton<PlayerManagerImpl>.instance;
				foreach (RecipeData recipe in recipes)
				{
					if (recipe != null && !recipe.isEventRecipe && !string.IsNullOrEmpty(recipe.mapId) &&
						players.GetCurrentPlayerRecipeState(recipe.id) == ContentState.Available)
					{
						return recipe.id;
					}
				}
			}
			return string.Empty;
		}
	}
}
