/*
 * View controller that, when its entity reports rescue-tile initialization, replaces its tile with
 * a recipe-specific rescue tile. It picks a recipe: a random level recipe, or the current event's
 * recipe if the level has none. It then takes the first win condition, asks the recipe manager for
 * a rescue tile id for the level's collector type, and switches the attached cell to that id. A
 * missing level entity or missing win conditions are logged as errors.
 */
using UnityEngine;
using System.Collections.Generic;
using TelleFen;
using Priravex.BSM;
using Priravex.Common.Data;

namespace TelleFen
{
	public class RescueGameTile : UnityViewController, IRescueTileInitializeListener
	{
		public override void InitializeView(Contexts contexts, Entitas.IEntity entity)
		{
			base.InitializeView(contexts, entity);

			_entity = (GameEntity)entity;

			_entity.AddRescueTileInitializeListener(this);
		}

		#region Behaviours

		protected void initializeTileRescue()
		{
			GameEntity levelEntity = Contexts.sharedInstance.game.levelEntity;

			if (levelEntity != null)
			{
				List<RecipeData> recipes = Singleton<LevelManagerImpl>.instance.GetCurrentLevelRecipes();
				LevelData levelData = Singleton<LevelManagerImpl>.instance.GetCurrentLevelData();
				List<LevelWinConditionData> winConditions = Singleton<LevelManagerImpl>.instance.GetCurrentLevelWinConditions();

				RecipeData rescueRecipe = null;
				if (recipes != null && recipes.Count > 0)
				{
					// Integer Random.Range excludes the upper bound, so any index from 0 to
					// Count-1 can be chosen.
					rescueRecipe = recipes[Random.Range(0, recipes.Count)];
				}
				else if (Singleton<BlackboardImpl>.instance.transientData.events.currentEvent != null && !string.IsNullOrEmpty(Singleton<BlackboardImpl>.instance.transientData.events.currentEvent.recipeId))
				{
					rescueRecipe = Singleton<RecipeManagerImpl>.instance.GetRecipeData(Singleton<BlackboardImpl>.instance.transientData.events.currentEvent.recipeId);
				}

				if (winConditions != null && winConditions.Count > 0)
				{
					// Only the first win condition is considered.
					WinConditionData currentWinCondition = Singleton<DataManagerImpl>.instance.GetWinConditionData(winConditions[0].id);

					// Check if Recipe Rescues
					if (rescueRecipe != null && currentWinCondition != null)
					{
						// The collector type stays Default when no level data is loaded.
						TileCollectorType resincueType = TileCollectorType.Default;
						if (levelData != null)
						{
							resincueType = levelData.tileCollectorType;
						}

						string newTileRescueId = Singleton<RecipeManagerImpl>.instance.GetRecipeTileRescueId(rescueRecipe, currentWinCondition.id, resincueType);

						// Nothing is switched unless a rescue id is found and the tile is attached
						// to a cell.
						if(!string.IsNullOrEmpty(newTileRescueId))
						{
							GameEntity cellEntity = _entity != null && _entity.hasAttached && _entity.attached.entity != null ? _entity.attached.entity : null;

							if (cellEntity != null)
							{
								Singleton<BoardManagerImpl>.instance.SwitchTile(newTileRescueId, cellEntity, true, true, true, true);
							}
						}
					}
				}
				else
				{
					// Reached only when win conditions are missing; a null recipe on its own does
					// nothing and logs nothing.
					Debug.LogError("[" + this.GetType().Name + "] LevelData, Level Recipes o LevelWinConditios are null");
				}
			}
			else
			{
				Debug.LogError("[" + this.GetType().Name + "] Level Entity is NULL");
			}
		}
		#endregion

		#region ListenerImplementations
		public void OnRescueTileInitialize(GameEntity entity)
		{
			initializeTileRescue();
		}

		#endregion
	}
}
