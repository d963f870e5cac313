/*
 * Drives the saga menu by switching among three views: the place list, one place's recipe list,
 * and a map pop-up for one recipe, with activeScreen recording which one is shown. Place and
 * recipe selections, pop-up notices, coin-effect start and finish, and story pop-up steps arrive
 * through static events bound in BindEvents and removed in UnBindEvents. The selection and
 * pop-up-closed handlers act only while _isActive is set. Each switch hides the current view, then
 * fills the next from place, recipe or map data kept in fields. After a recipe completes, two
 * flags decide whether the recipe-completed pop-up appears when the reward pop-up closes or when a
 * running coin effect ends.
 */
using System;
using Priravex.BSM;
using Priravex.BSM.UI;
using UnityEngine;
using UnityEngine.Serialization;

namespace Priravex.Common.UI
{
	public class SagaUIScreenController : UIScreenController
	{
		[Header("Saga Parameters")] 
		public MetaPlacesUIScreenController metaPlacesUIScreenController;
		public MetaRecipesUIScreenController metaRecipesUIScreenController;
		public static Action<RecipeData> OnShowRecipeScriptSelected;

		protected MetaPlacesUIScreenController.MetaPlacePopUpData _metaPlaceData;
		protected MetaRecipesUIScreenController.MetaRecipesPopUpData _metaRecipesData;
		/// <summary>
		/// Map pop-up data. HandleOnRecipeSelected reuses this object and overwrites its fields,
		/// while the other map paths replace it.
		/// </summary>
		protected MetaMapUIController.MetaMapUIData _metaMapData;
		/// <summary>
		/// Set by HandleOnPopUpShowed when a saga map pop-up appears, and cleared when
		/// HideActiveScreen leaves the map view. ShowMetaMapScreen requests a new pop-up only while
		/// this is null.
		/// </summary>
		protected MetaMapUIController _metaMapPopUp;

		protected SagaScreen    activeScreen;

		/// <summary>
		/// Set when a recipe completion granted a reward, which means a recipe-completed pop-up is
		/// still owed. It is cleared once that pop-up is shown.
		/// </summary>
		protected bool showRecipeCompleted;
		/// <summary>
		/// True between a coin effect's start and its finish. While true, closing the reward pop-up
		/// does not show the owed recipe-completed pop-up.
		/// </summary>
		protected bool _waitForCurveEffectToFinish;

		/// <summary>
		/// Set only by SetActive. The selection and pop-up-closed handlers ignore events while it
		/// is false.
		/// </summary>
		protected bool _isActive;

		#region BaseUIController
		protected override void BindEvents ()
		{
			base.BindEvents();
			MetaPlaceUIController.OnPlaceSelected += HandleOnPlaceSelected;
			MetaRecipeUIController.OnRecipeSelected += HandleOnRecipeSelected;
			MetaMapBaseUIController.OnBaseSelected += HandleOnBaseSelected;
			PopUpManagerImpl.OnPopUpShowed += HandleOnPopUpShowed;
			PopUpManagerImpl.OnPopUpDismissed += HandleOnPopUpClosed;
			CurveMotionEffectController.OnStarted += HandleOnCoinsEffectStarted;
			CurveMotionEffectController.OnFinished += HandleOnCoinsEffectFinished;
			StorySagaUnlockedCompletedPopUpController.OnOpenCountryPanelStep += StorySagaUnlockedCompletedPopUpControllerOnOpenCountryPanelStep;
			StorySagaUnlockedCompletedPopUpController.OnOpenSagaMapStep += StorySagaUnlockedCompletedPopUpControllerOnOpenSagaMapStep;
		}

		protected override void UnBindEvents ()
		{
			MetaPlaceUIController.OnPlaceSelected -= HandleOnPlaceSelected;
			MetaRecipeUIController.OnRecipeSelected -= HandleOnRecipeSelected;
			MetaMapBaseUIController.OnBaseSelected -= HandleOnBaseSelected;
			PopUpManagerImpl.OnPopUpShowed -= HandleOnPopUpShowed;
			PopUpManagerImpl.OnPopUpDismissed -= HandleOnPopUpClosed;
			CurveMotionEffectController.OnStarted -= HandleOnCoinsEffectStarted;
			CurveMotionEffectController.OnFinished -= HandleOnCoinsEffectFinished;
			StorySagaUnlockedCompletedPopUpController.OnOpenCountryPanelStep -= StorySagaUnlockedCompletedPopUpControllerOnOpenCountryPanelStep;
			StorySagaUnlockedCompletedPopUpController.OnOpenSagaMapStep -= StorySagaUnlockedCompletedPopUpControllerOnOpenSagaMapStep;
			base.UnBindEvents();
		}

		/// <summary>
		/// Fetches every place definition, sorts them with their default ordering, and fetches the
		/// player's place records. ShowMetaPlacesScreen reuses these lists each time it runs.
		/// </summary>
		protected override void LoadData ()
		{
            base.LoadData();
            _metaPlaceData = new MetaPlacesUIScreenController.MetaPlacePopUpData();
			_metaPlaceData.places = DataManagerImpl.instance.GetPlaceMetasData();
			_metaPlaceData.places.Sort();
			_metaPlaceData.playerPlaces = PlayerManagerImpl.instance.GetCurrentPlayerPlacesMeta();

		}

		protected override void InitControllers ()
		{
			base.InitControllers();
			ShowMetaPlacesScreen();
		}
		#endregion
		
		#region UIScreenController
		/// <summary>
		/// Only the shown sub-screen refreshes. The map view has no case, so nothing refreshes
		/// while it is active.
		/// </summary>
		public override void Refresh()
		{
			base.Refresh();
			switch (activeScreen)
			{
				case SagaScreen.MetaPlaces:
					if (metaPlacesUIScreenController != null)
					{
						metaPlacesUIScreenController.Refresh();
					}
					break;
				case SagaScreen.MetaRecipes:
					if (metaRecipesUIScreenController != null)
					{
						metaRecipesUIScreenController.Refresh();
					}
					break;
			}
		}

		/// <summary>
		/// SetActive(true) sends the screen back to the place list, so each Show starts there,
		/// whichever view was last open.
		/// </summary>
		public override void Show ()
		{
			base.Show();
			SetActive(true);
		}

		/// <summary>
		/// Besides clearing _isActive, closes the tracked map pop-up if one is open.
		/// </summary>
		public override void Hide ()
		{
			base.Hide();
			SetActive(false);
			if (_metaMapPopUp != null)
				_metaMapPopUp.Close(false);
		}
		#endregion

		#region public methods
		public void SetActive(bool active)
		{
			_isActive = active;
            if(_isActive)
            {
                ShowMetaPlacesScreen();
            }
		}

		/// <summary>
		/// The saga can close only from the place list. From the recipe list or the map, GoBack
		/// steps back one view instead.
		/// </summary>
		public bool CanCloseSaga()
		{
			return activeScreen == SagaScreen.MetaPlaces;
		}

		/// <summary>
		/// Does nothing while pop-ups are queued. From the map it goes back to the recipe list, and
		/// from recipes to the place list. On the place list nothing happens.
		/// </summary>
		public void GoBack()
		{
			if (PopUpManagerImpl.instance.isQueueEmpty())
			{
				switch (activeScreen)
				{
					case SagaScreen.MetaRecipes:
						ShowMetaPlacesScreen();
						break;
					case SagaScreen.MetaMap:
						ShowMetaRecipesScreen();
						break;
				}
			}
		}

		/// <summary>
		/// Builds map data from all levels of the recipe's map and the player's extra-level
		/// records. It then points the recipe list data at the place that owns the recipe, so
		/// GoBack from the map lands on that place's recipes.
		/// </summary>
		public void ShowSagaMap(RecipeData recipeData)
		{
			var mapId = recipeData != null ? recipeData.mapId : null;
			var mapLevels = MapManagerImpl.instance.GetAllMapLevels(mapId);
			var playerExtraMapLevelsData = PlayerManagerImpl.instance.GetCurrentPlayerExtraMapLevelsData(mapId);
			
			_metaMapData = new MetaMapUIController.MetaMapUIData(mapLevels, playerExtraMapLevelsData, recipeData.id, true);
			
			var recipePlayer = PlayerManagerImpl.instance.GetCurrentPlayerPlaceDataByRecipeId(recipeData.id);
			var place = DataManagerImpl.instance.GetPlaceMetaData(recipePlayer.id);
			_metaRecipesData = new MetaRecipesUIScreenController.MetaRecipesPopUpData(place, recipePlayer);
			
			ShowMetaMapScreen();
		}

        /// <summary>
        /// Points the recipe list at the owning place, then shows it and requests the
        /// recipe-completed pop-up for this recipe. Showing and the pop-up happen only when the
        /// recipes controller is assigned, though the data is set either way.
        /// </summary>
        public void ShowSagaRecipes(RecipeData recipeData)
        {
            var recipePlayer = PlayerManagerImpl.instance.GetCurrentPlayerPlaceDataByRecipeId(recipeData.id);
            var place = DataManagerImpl.instance.GetPlaceMetaData(recipePlayer.id);
            _metaRecipesData = new MetaRecipesUIScreenController.MetaRecipesPopUpData(place, recipePlayer);

            if (metaRecipesUIScreenController != null)
            {
                ShowMetaRecipesScreen();
                PopUpManagerImpl.instance.ShowPopUp(PopUpType.RecipeCompletedSaga, recipeData);
            }
        }

		/// <summary>
		/// Same steps as ShowSagaMap, but the recipe comes from the id stored as selected in the
		/// saga blackboard and is looked up through the recipe manager.
		/// </summary>
		public void ShowExtraLevelCompleted()
		{
			var recipeId = BlackboardImpl.instance.transientData.saga.selectedRecipeId;
			var recipeData = RecipeManagerImpl.instance.GetRecipeData(recipeId);

			var mapId = recipeData != null ? recipeData.mapId : null;
			var mapLevels = MapManagerImpl.instance.GetAllMapLevels(mapId);
			var playerExtraMapLevelsData = PlayerManagerImpl.instance.GetCurrentPlayerExtraMapLevelsData(mapId);

			_metaMapData = new MetaMapUIController.MetaMapUIData(mapLevels, playerExtraMapLevelsData, recipeId, true);

			var recipePlayer = PlayerManagerImpl.instance.GetCurrentPlayerPlaceDataByRecipeId(recipeId);
			var place = DataManagerImpl.instance.GetPlaceMetaData(recipePlayer.id);
			_metaRecipesData = new MetaRecipesUIScreenController.MetaRecipesPopUpData(place, recipePlayer);

			ShowMetaMapScreen();
		}

		/// <summary>
		/// Uses the just-completed recipe id from the gameplay blackboard and points the recipe
		/// list at its place. If it was the place's last recipe, the recipe-completed pop-up opens
		/// at once and nothing is owed. Otherwise the pending saga reward is applied, its product
		/// pop-up is shown, and showRecipeCompleted is set so the completed pop-up follows later.
		/// If no reward is found, only a warning is logged and showRecipeCompleted is left
		/// unchanged.
		/// </summary>
		public void ApplyRecipeCompletedActions()
		{
			var recipeId = BlackboardImpl.instance.transientData.gameplay.recipeCompletedId;

			var recipePlayer = PlayerManagerImpl.instance.GetCurrentPlayerPlaceDataByRecipeId(recipeId);

			var place = DataManagerImpl.instance.GetPlaceMetaData(recipePlayer.id);
			_metaRecipesData = new MetaRecipesUIScreenController.MetaRecipesPopUpData(place, recipePlayer);

			if (PlayerManagerImpl.instance.isLastRecipeFromPlace(recipeId))
			{
				PopUpManagerImpl.instance.ShowPopUp(PopUpType.RecipeCompletedSaga, RecipeManagerImpl.instance.GetRecipeData(recipeId));
				showRecipeCompleted = false;
			} else {
                var metaRewardResultData = MetaRewardManagerImpl.instance.ApplyCurrentPlayerPendingRewardForSystem(MetaRewardSystem.Saga);
                if (metaRewardResultData != null)
                {
                    showRecipeCompleted = true;
                    PopUpManagerImpl.instance.ShowPopUp(PopUpType.UnlockProduct, metaRewardResultData.product);
                }
                else
                {
                    Debug.LogWarning("[" + GetType().Name + "] Unable to find reward");
                }
			}
		}

		/// <summary>
		/// Applies the pending Challenge reward and shows its product, or logs a warning when there
		/// is none. Unlike the recipe path, no follow-up pop-up is owed.
		/// </summary>
		public void ApplyPlaceMetaCompletedActions()
		{
            var metaRewardResultData = MetaRewardManagerImpl.instance.ApplyCurrentPlayerPendingRewardForSystem(MetaRewardSystem.Challenge);
            if (metaRewardResultData != null)
            {
                PopUpManagerImpl.instance.ShowPopUp(PopUpType.UnlockProduct, metaRewardResultData.product);
            }
            else
            {
                Debug.LogWarning("[" + GetType().Name + "] Unable to find reward");
            }
		}
		#endregion

		#region private methods

		#region screens
		/// <summary>
		/// The current view is hidden before activeScreen changes, so HideActiveScreen acts on the
		/// outgoing view. Nothing happens when the controller is unassigned.
		/// </summary>
		protected void ShowMetaPlacesScreen()
		{
			if (metaPlacesUIScreenController != null)
			{
				HideActiveScreen();

				activeScreen = SagaScreen.MetaPlaces;
				metaPlacesUIScreenController.SetData(_metaPlaceData, true);
				metaPlacesUIScreenController.Init(false);
				metaPlacesUIScreenController.Show();
			}
		}

		/// <summary>
		/// Passes _metaRecipesData as it stands, so callers set it before switching. Nothing
		/// happens when the controller is unassigned.
		/// </summary>
		protected void ShowMetaRecipesScreen()
		{
			if (metaRecipesUIScreenController != null)
			{
				HideActiveScreen();

				activeScreen = SagaScreen.MetaRecipes;
				metaRecipesUIScreenController.SetData(_metaRecipesData, true);
				metaRecipesUIScreenController.Init(true);
				metaRecipesUIScreenController.Show();
			}
		}
		
		/// <summary>
		/// The map view is a pop-up requested through the pop-up manager, and its reference arrives
		/// later through HandleOnPopUpShowed. A map with exactly one level uses the one-level
		/// pop-up type; null data or any other count uses the full map type. When a pop-up is
		/// already tracked, only activeScreen changes and no second pop-up is requested.
		/// </summary>
		protected void ShowMetaMapScreen()
		{
			if (_metaMapPopUp == null)
			{
				HideActiveScreen();

				activeScreen = SagaScreen.MetaMap;

				if (_metaMapData != null && _metaMapData.mapLevels != null && _metaMapData.mapLevels.Count == 1)
				{
					PopUpManagerImpl.instance.ShowPopUp(PopUpType.SagaMapOneLevel, _metaMapData);
				} else
				{
					PopUpManagerImpl.instance.ShowPopUp(PopUpType.SagaMap, _metaMapData);
				}
			}
			else
			{
				activeScreen = SagaScreen.MetaMap;
			}
		}


		/// <summary>
		/// The special-offer variant is chosen only when the pre-level special offer may show and a
		/// start-level video reward exists and can be shown. With no reward data, the reward id
		/// passed is an empty string.
		/// </summary>
		protected void launchLevel(string mapId, string levelId, string recipeId)
		{

		    var canShowSpecialOffer = SpecialOfferManagerImpl.instance.canShowSpecialOffersInPlacement(Placement.PreLevel);
		    var videoRewardData =  VideoRewardManagerImpl.instance.GetStartLevelVideoRewardData();
		    var hasVideoReward = videoRewardData != null && VideoRewardManagerImpl.instance.CanShowVideoReward(videoRewardData);
			var levelInfoData = new SagaLevelInfoUIPopUpController.LevelInfoSagaData(levelId, null, mapId, recipeId, false, false, canShowSpecialOffer, hasVideoReward, videoRewardData != null ? videoRewardData.id : string.Empty);
			if (canShowSpecialOffer && hasVideoReward)
			{
				PopUpManagerImpl.instance.ShowPopUp(PopUpType.SagaMapLevelInfoSpecialOffer, levelInfoData);
			}
			else
			{
				PopUpManagerImpl.instance.ShowPopUp(PopUpType.SagaMapLevelInfo, levelInfoData);
			}
		}
		
		
		/// <summary>
		/// Leaving the map view closes the pop-up and clears the reference, so the next
		/// ShowMetaMapScreen requests a new one.
		/// </summary>
		protected void HideActiveScreen()
		{
			switch (activeScreen)
			{
				case SagaScreen.MetaPlaces:
            		if (metaPlacesUIScreenController != null)
            		{
            			metaPlacesUIScreenController.Hide();
            		}                	
					break;
				case SagaScreen.MetaRecipes:
					if (metaRecipesUIScreenController != null)
					{
						metaRecipesUIScreenController.Hide();
					}
					break;
				case SagaScreen.MetaMap:
					if (_metaMapPopUp != null)
					{
						_metaMapPopUp.Close(false);
					}
					_metaMapPopUp = null;
					break;
			}
		}

		/// <summary>
		/// Hides every view at once, regardless of activeScreen. Unlike HideActiveScreen, it keeps
		/// _metaMapPopUp and activeScreen as they are.
		/// </summary>
		protected void HideScreens()
		{
			if (metaPlacesUIScreenController != null)
			{
				metaPlacesUIScreenController.Hide();
			}
			if (metaRecipesUIScreenController != null)
			{
				metaRecipesUIScreenController.Hide();
			}
			if (_metaMapPopUp != null)
			{
				_metaMapPopUp.Close(false);
			}
		}
		#endregion
		
		#region handlers
		/// <summary>
		/// Reuses the existing recipe list data object when there is one, overwriting its place and
		/// player record, then opens the recipe list.
		/// </summary>
		protected void HandleOnPlaceSelected(PlaceMetaData place, PlayerPlaceData playerPlace)
		{
			if (_isActive)
			{
				if (_metaRecipesData == null)
				{
					_metaRecipesData = new MetaRecipesUIScreenController.MetaRecipesPopUpData(place, playerPlace);
				} else {
					_metaRecipesData.place = place;
					_metaRecipesData.playerPlace = playerPlace;
				}
				ShowMetaRecipesScreen();
			}
		}
		
		/// <summary>
		/// A Complete or CompletedSpecial recipe opens the recipe-completed pop-up instead of the
		/// map. Otherwise the map data is refreshed for the recipe, and the map opens only when the
		/// record's state is Available. For other states the data is updated but nothing is shown.
		/// </summary>
		protected void HandleOnRecipeSelected(RecipeData recipe, PlayerRecipeData playerRecipe)
		{
			if (_isActive)
			{
				if (playerRecipe.state == ContentState.Complete || playerRecipe.state == ContentState.CompletedSpecial)
				{
					PopUpManagerImpl.instance.ShowPopUp(PopUpType.RecipeCompletedSaga, recipe);
				} else {

					if (recipe != null)
					{
						var mapId = recipe != null ? recipe.mapId : null;
						var mapLevels = MapManagerImpl.instance.GetAllMapLevels(mapId);
						var playerExtraMapLevelsData =
							PlayerManagerImpl.instance.GetCurrentPlayerExtraMapLevelsData(mapId);

						if (_metaMapData == null)
						{
							_metaMapData = new MetaMapUIController.MetaMapUIData(mapLevels, playerExtraMapLevelsData,
								recipe.id, false);
						}
						else
						{
							_metaMapData.mapLevels = mapLevels;
							_metaMapData.playerLevels = playerExtraMapLevelsData;
							_metaMapData.recipeId = recipe.id;
						}

					}

					if (playerRecipe != null && playerRecipe.state == ContentState.Available)
					{
						ShowMetaMapScreen();
					}
					
				}
			}
		}

		protected void HandleOnBaseSelected(MetaMapBaseUIController.MetaMapBaseUIData mapBaseData)
		{
		}
		
        /// <summary>
        /// Captures a saga map pop-up of either type as soon as it appears, without checking
        /// _isActive, so ShowMetaMapScreen and HideActiveScreen can close it later.
        /// </summary>
        protected void HandleOnPopUpShowed(UIPopUpController popUpController)
        {
            if (popUpController != null)
            {
                if (popUpController.popUpType == PopUpType.SagaMap || popUpController.popUpType == PopUpType.SagaMapOneLevel)
                {
                    _metaMapPopUp = (MetaMapUIController)popUpController;
                }
            }
        }
		
		
		/// <summary>
		/// Closing the reward pop-up shows the owed recipe-completed pop-up unless a coin effect is
		/// still running, in which case HandleOnCoinsEffectFinished shows it. Closing the gameplay
		/// recipe-completed pop-up opens the recipe list in completed mode, so the finished recipe
		/// gets its animation state.
		/// </summary>
		protected void HandleOnPopUpClosed(UIPopUpController popUpController)
		{
			if (_isActive)
			{
				if (popUpController.popUpType == PopUpType.OpenReward)
				{
                    if (!_waitForCurveEffectToFinish && showRecipeCompleted)
                    {
                        PopUpManagerImpl.instance.ShowPopUp(PopUpType.RecipeCompletedSaga, RecipeManagerImpl.instance.GetRecipeData(BlackboardImpl.instance.transientData.gameplay.recipeCompletedId));
                        showRecipeCompleted = false;
                    }
                }
                else if (popUpController.popUpType == PopUpType.RecipeCompleted)
                {
                    ShowMetaRecipesScreen();
                    metaRecipesUIScreenController.ShowRecipeCompleted();
                }
            }
        }

		protected void HandleOnCoinsEffectStarted(CurveMotionEffectController effect)
		{
			_waitForCurveEffectToFinish = true;
		}

		/// <summary>
		/// Only a finish that follows a tracked start counts. It clears the wait, shows the owed
		/// recipe-completed pop-up if one is pending, and then clears that flag too.
		/// </summary>
		protected void HandleOnCoinsEffectFinished(CurveMotionEffectController effect)
		{

			if (_waitForCurveEffectToFinish)
			{
				_waitForCurveEffectToFinish = false;
                if (showRecipeCompleted)
				{
                    PopUpManagerImpl.instance.ShowPopUp(PopUpType.RecipeCompletedSaga, RecipeManagerImpl.instance.GetRecipeData(BlackboardImpl.instance.transientData.gameplay.recipeCompletedId));
					showRecipeCompleted = false;
				}
			}
		}
        /// <summary>
        /// Story pop-up step: opens the recipe list for the named place, with the player's place
        /// record found from the recipe id.
        /// </summary>
        private void StorySagaUnlockedCompletedPopUpControllerOnOpenCountryPanelStep(string place, string recipe)
        {
            var placeMetaData = DataManagerImpl.instance.GetPlaceMetaData(place);
            var playerPlaceData = PlayerManagerImpl.instance.GetCurrentPlayerPlaceDataByRecipeId(recipe);
            if (_metaRecipesData == null)
            {
                _metaRecipesData = new MetaRecipesUIScreenController.MetaRecipesPopUpData(placeMetaData, playerPlaceData);
            }
            else
            {
                _metaRecipesData.place = placeMetaData;
                _metaRecipesData.playerPlace = playerPlaceData;
            }
            ShowMetaRecipesScreen();
        }

        /// <summary>
        /// Story pop-up step: looks up the recipe and opens its map through ShowSagaMap.
        /// </summary>
        private void StorySagaUnlockedCompletedPopUpControllerOnOpenSagaMapStep(string recipeId)
        {
            var recipeData = RecipeManagerImpl.instance.GetRecipeData(recipeId);
            ShowSagaMap(recipeData);
        }

        #endregion
        #endregion

    }
}
