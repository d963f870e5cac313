/*
 * Builds the recipe list for one place: each refresh destroys the container's children and creates
 * one row per recipe of the place held in _data, ordered by the level index that unlocks it.
 * Regular recipes are added first, then event recipes the player has unlocked, then rows for
 * active remote events tied to a recipe of the place whose player event is not completed. When a
 * headline controller is assigned, InitControllers and Refresh read _data.place, so SetData is
 * expected to run first. ShowRecipeCompleted rebuilds the same list in a mode where the recipe
 * just completed in gameplay gets an animation state instead of its plain Complete state.
 */
using System;
using System.Collections.Generic;
using TelleFen;
using Priravex.Common.UI;
using UnityEngine;

namespace Priravex.BSM.UI
{
	public class MetaRecipesUIScreenController : UIScreenController
	{
		[Header("Recipes Parameters")]
		public Transform         container;
		public MetaRecipeUIController elementPrefab;
		public EventRecipeUIController elementEventPrefab;
		public RecipeHeadlineUIController recipeHeadlineController;

		/// <summary>
		/// Pairs the static place definition with the player's progress record for that place. fill
		/// shows nothing when place is null, and a null playerPlace makes every recipe show as
		/// Unlocked.
		/// </summary>
		public class MetaRecipesPopUpData {
			public PlaceMetaData      place;
			public PlayerPlaceData    playerPlace;
			
			public MetaRecipesPopUpData() {
				place        = null;
				playerPlace  = null;
			}
			
			public MetaRecipesPopUpData(PlaceMetaData place, PlayerPlaceData playerPlace) {
				this.place       = place;
				this.playerPlace = playerPlace;
			}
		}
		
		/// <summary>
		/// Sort key for one row: a recipe id and the numeric name of the level that unlocks it, or
		/// -1 when no mission is found or the name is not a number.
		/// </summary>
		protected class SortableRecipe
		{
			public string recipeId;
			public int unlockLevelIndex;

			public SortableRecipe(string recipeId, int unlockLevelIndex)
			{
				this.recipeId = recipeId;
				this.unlockLevelIndex = unlockLevelIndex;
			}
		}

		protected class SortableRecipeComparer : IComparer<SortableRecipe>
		{
			/// <summary>
			/// Orders by unlockLevelIndex ascending, so -1 entries come first. A null item sorts
			/// before any non-null item, and two nulls compare equal. List.Sort is not stable, so
			/// recipes with the same index may appear in any relative order.
			/// </summary>
			public int Compare (SortableRecipe x, SortableRecipe y)
			{
				var compareValue = 0;

				if (x != null && y != null) {
					compareValue = x.unlockLevelIndex.CompareTo(y.unlockLevelIndex);
				} else if (x != null) {
					compareValue = 1;
				} else if (y != null) {
					compareValue = -1;
				}

				return compareValue;
			}
		}
		
		/// <summary>
		/// Set only through SetData; InitControllers, Refresh and fill all read it.
		/// </summary>
		protected MetaRecipesPopUpData _data;

		#region UIController
		protected override void InitControllers ()
		{
			base.InitControllers();
			if (recipeHeadlineController != null)
			{
				recipeHeadlineController.SetData(_data.place);
				recipeHeadlineController.Init();
			}
			Refresh();
		}
		#endregion

		#region UIScreenController
		public override void Refresh ()
		{
			base.Refresh();
			if (recipeHeadlineController != null)
			{
				recipeHeadlineController.SetData(_data.place);
				recipeHeadlineController.Refresh();
			}
			// Old rows must be destroyed before fill adds new ones, or each refresh would append a
			// duplicate set.
			clean();
			fill();
		}

		/// <summary>
		/// Replaces the data reference without rebuilding anything; the new data shows on the next
		/// Init or Refresh.
		/// </summary>
		public void SetData(MetaRecipesPopUpData popUpData, bool completed)
		{
			_data = popUpData;
		}
		#endregion

		/// <summary>
		/// Rebuilds the list with checkRecipeCompleted set, which gives the just-completed recipe
		/// the CompleteAnimation state and asks each regular and event row to check its
		/// transitions.
		/// </summary>
		public void ShowRecipeCompleted() {
			clean();
			fill(true);
		}

		#region private methods

		#region clean and fill
		/// <summary>
		/// The child count is read once before the loop, and index 0 is destroyed on each pass.
		/// DestroyImmediate detaches the child at once, so the next child moves to index 0. With 3
		/// children the loop runs three times and empties the container.
		/// </summary>
		protected void clean() {
			if (container != null && container.childCount>0)
			{
				for (int i = 0, count = container.childCount; i < count; ++i)
				{
					DestroyImmediate(container.GetChild(0).gameObject);
				}
			}
		}

		protected void fill(bool checkRecipeCompleted = false) {
			if (_data != null && _data.place != null && _data.place.recipes != null && _data.place.recipes.Count>0)
			{
				// Each recipe id gets its unlock index first so the rows can be created in
				// ascending level order.
				var sortableList = new List<SortableRecipe>();
				
				foreach (var recipeId in _data.place.recipes) 
				{
					sortableList.Add(new SortableRecipe(recipeId, getLevelIndexToUnlock(recipeId)));
				}
				
				sortableList.Sort(new SortableRecipeComparer());
				
				// First pass: regular recipes only. Event recipes are skipped here without a log
				// and are handled in the next pass. The error below fires only when recipe data is
				// missing or elementPrefab is not assigned.
				foreach (var sortableRecipe in sortableList)
				{
					var recipeId = sortableRecipe.recipeId;
					var recipeData = DataManagerImpl.instance.GetRecipeData(recipeId);
				
					if (recipeData != null && elementPrefab != null)
					{
						if (!recipeData.isEventRecipe)
						{
							var recipeController = Instantiate(elementPrefab, container);
							recipeController.transform.localScale = Vector3.one;
							var playerRecipeData = getPlayerRecipeData(recipeId, _data.playerPlace);
							var state = getRecipeState(playerRecipeData, checkRecipeCompleted);
							recipeController.SetData(new MetaRecipeUIController.MetaRecipeUIData(recipeData, playerRecipeData, state, sortableRecipe.unlockLevelIndex, false));
							recipeController.Init();
							if (checkRecipeCompleted)
							{
								recipeController.CheckTransitions();
							}
						}
					} else {
						Debug.LogError("[" + GetType().Name + "] Unable to create MetaRecipeUIController: incorrect recipe id (" + recipeId + ") or prefab. ");
					}
				}

                // Second pass over the same sorted order: event recipes get rows from the same
                // prefab, flagged as event rows, but only once the player has unlocked them, so
                // they appear after every regular row.
                foreach (var sortableRecipe in sortableList)
                {
                    var recipeId = sortableRecipe.recipeId;
                    var recipeData = DataManagerImpl.instance.GetRecipeData(recipeId);

                    if (recipeData != null && elementPrefab != null &&
                        recipeData.isEventRecipe && PlayerManagerImpl.instance.isRecipeUnlocked(recipeId))
                    {
                        var recipeController = Instantiate(elementPrefab, container);
                        recipeController.transform.localScale = Vector3.one;
                        var playerRecipeData = getPlayerRecipeData(recipeId, _data.playerPlace);
                        var state = getRecipeState(playerRecipeData, checkRecipeCompleted);
                        recipeController.SetData(new MetaRecipeUIController.MetaRecipeUIData(recipeData, playerRecipeData, state, sortableRecipe.unlockLevelIndex, true));
                        recipeController.Init();
                        if (checkRecipeCompleted)
                        {
                            recipeController.CheckTransitions();
                        }
                    }
                }

                // Third pass, outside the sorted list: one row per active remote event whose
                // recipe belongs to this place and whose player event is not completed. These rows
                // are built from elementEventPrefab and appended last.
                if (RemoteEventManagerImpl.instance.IsEventsEnable())
                {
                    var activeEvents = RemoteEventManagerImpl.instance.GetActiveEvents();
                    if (activeEvents != null && activeEvents.Count > 0)
                    {
                        foreach (GameEventData gameEventData in activeEvents)
                        {
                            string recipeId = gameEventData.recipeId;
                            if (!string.IsNullOrEmpty(recipeId) && _data.place.recipes.Contains(recipeId))
                            {
                                var playerEventData = PlayerManagerImpl.instance.GetCurrentPlayerEvent(gameEventData.id);
                                if (!playerEventData.completed)
                                {
                                    var recipeController = Instantiate(elementEventPrefab, container);
                                    recipeController.transform.localScale = Vector3.one;
                                    recipeController.gameObject.SetActive(true);
                                    recipeController.SetData(gameEventData);
                                    recipeController.Init();
                                }
                            }
                        }
                    }
                }
            }
		}
		

		/// <summary>
		/// Linear search of the player's recipe records for a matching id. Returns the first match,
		/// or null when the id is empty, the place record is null or has no recipes, or nothing
		/// matches.
		/// </summary>
		protected PlayerRecipeData getPlayerRecipeData(string recipeId, PlayerPlaceData playerPlace)
		{
			PlayerRecipeData playerRecipe = null;
			if (!string.IsNullOrEmpty(recipeId) && playerPlace != null && playerPlace.recipes != null && playerPlace.recipes.Count>0)
			{
				foreach (var pRecipe in playerPlace.recipes)
				{
					if (pRecipe != null && !string.IsNullOrEmpty(pRecipe.id) && pRecipe.id.Equals(recipeId))
					{
						playerRecipe = pRecipe;
						break;
					}
				}
			}
			return playerRecipe;
		}
		
		/// <summary>
		/// A recipe with no player record is shown as Unlocked. In completed mode, a record in
		/// Complete state whose id equals the gameplay blackboard's recipeCompletedId becomes
		/// CompleteAnimation. For example, records "r1" and "r2", both Complete, with "r2" just
		/// completed, give Complete and CompleteAnimation. Outside completed mode the stored state
		/// is used unchanged.
		/// </summary>
		protected ContentState getRecipeState(PlayerRecipeData playerRecipe, bool checkRecipeCompleted)
		{
			var state = playerRecipe != null ? playerRecipe.state : ContentState.Unlocked;

			if (checkRecipeCompleted && playerRecipe != null)
			{
				state = playerRecipe.state == ContentState.Complete && playerRecipe.id.Equals(BlackboardImpl.instance.transientData.gameplay.recipeCompletedId) ? ContentState.CompleteAnimation : playerRecipe.state;
			}
			return state;
		}

		/// <summary>
		/// Looks up the mission linked to the recipe, then the level name for that mission's id,
		/// and parses it as an integer, so a level named "12" yields 12. No mission yields -1. A
		/// name that does not parse is logged as an exception and also yields -1.
		/// </summary>
		protected int getLevelIndexToUnlock(string recipeId) {
			int levelIndex = -1;
			var missionLevelData = MissionManagerImpl.instance.GetMissionDataFromRecipe(recipeId);
			if (missionLevelData != null)
			{
				var levelName = LevelManagerImpl.instance.GetLevelName(missionLevelData.id);
				try {
					levelIndex = Int32.Parse(levelName);
				} catch (Exception e) {
					Debug.LogException(e);
					levelIndex = -1;
				}
			}
			return levelIndex;
		}
		#endregion

		#endregion
	}
}
