/*
 * Serializable place state for a player, with its recipe list. GetRecipe finds a recipe by id,
 * skipping null entries, and HasRecipe only tests that result.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class PlayerPlaceData
	{
		public string id;
		public string playerId;
		public ContentState state;
		public List<PlayerRecipeData> recipes = new List<PlayerRecipeData>();

		public bool HasRecipe(string recipeId)
		{
			return GetRecipe(recipeId) != null;
		}

		public PlayerRecipeData GetRecipe(string recipeId)
		{
			return recipes != null ? recipes.Find(r => r != null && r.id == recipeId) : null;
		}
	}
}
