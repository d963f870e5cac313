/*
 * Renders one place card on a meta map. It switches between locked, available and completed
 * content panels by the place state. It also fills in the localized name, the flag thumbnail, the
 * recipe progress as completed/total and a minimum-level unlock message. An indicator shows when
 * the place and one of its recipes are available. InitControllers and Refresh draw nothing until
 * SetData supplies data; Select broadcasts the place through the static OnPlaceSelected event.
 * CheckTransitions plays a delayed completion animation once for the place the blackboard marks as
 * just completed, then sets the card's state to Complete.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

using Priravex.Common;
using Priravex.Common.UI;

namespace Priravex.BSM.UI{
	public class MetaPlaceUIController : UIController{

		public float delayToShowTransitions = 2f;
		public static event Action<PlaceMetaData, PlayerPlaceData> OnPlaceSelected;

		//Animations Triggers
		public Animator animator;
		public string gettingAvailableTrigger;
		public string gettingCompleteTrigger;

		public TextMeshProUGUI placeName;
		public ThumbnailUIController placeImage;
		public TextMeshProUGUI progressionText;
		public TextMeshProUGUI lockedText;
		public string lockedKeyText;
		public GameObject exclamation;

		public Transform lockedContent;
		public Transform availableContent;
		public Transform completedContent;

		protected MetaPlaceUIData _data;

		/// <summary>
		/// The animator stays disabled until playTransitionAnimation enables it to fire a
		/// transition trigger.
		/// </summary>
		protected override void InitControllers(){
			base.InitControllers();
			if (_data != null && placeImage != null){
				placeImage.SetData(_data.place.flagThumbnail);
				placeImage.Init(true);
			}
			if (animator != null){
				animator.enabled = false;
			}
			Refresh();
		}

		public override void Refresh(){
			base.Refresh();
			showContentState();
		}

		public void PlayClickSound(){
			Singleton<SoundManagerImpl>.instance.PlayClickSound();
		}

		/// <summary>
		/// Reports the action with the active scene name, this object's name and the element type
		/// "Button".
		/// </summary>
		public void TrackUIButtonInteraction(string action){
			if (Singleton<AnalyticsManagerImpl>.instance != null){
				string _currentSceneName = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
				string _currentControllerName = gameObject.name;
				string _currentElementType = "Button";
				Singleton<AnalyticsManagerImpl>.instance.TrackUIInteraction(action, _currentSceneName, _currentControllerName, _currentElementType);
			}
		}

		public void SetData(MetaPlaceUIData data){
			_data = data;
		}

		public void Select(){
			if (OnPlaceSelected != null){
				OnPlaceSelected(_data.place, _data.playerPlace);
			}
		}

		/// <summary>
		/// The blackboard id is cleared before the animation starts, so only one card reacts, and
		/// only once.
		/// </summary>
		public void CheckTransitions(){
			string placeId = Singleton<BlackboardImpl>.instance.transientData.gameplay.placeMetaCompletedId;
			if (!string.IsNullOrEmpty(placeId) && _data.place.id.Equals(placeId)){
				Singleton<BlackboardImpl>.instance.transientData.gameplay.placeMetaCompletedId = null;
				StartCoroutine(playTransitionAnimation(ContentState.GettingComplete));
			}
		}

		/// <summary>
		/// Every panel is hidden first, so exactly one is shown; a missing player place always
		/// shows the locked panel.
		/// </summary>
		protected void showContentState(){
			if (_data != null){
				//Contents
				hideContents();
				if (_data.playerPlace != null){
					switch (_data.placeState){
						case ContentState.Locked:
							if (lockedContent != null){
								lockedContent.gameObject.SetActive(true);
							};
							break;
						case ContentState.Available:
						// A place that is still getting complete shows the available panel until
						// its transition animation finishes.
						case ContentState.GettingComplete:
							if (availableContent != null){
								availableContent.gameObject.SetActive(true);
							};
							break;
						case ContentState.Complete:
							if (completedContent != null){
								completedContent.gameObject.SetActive(true);
							};
							break;
						default:
							if (lockedContent != null){
								lockedContent.gameObject.SetActive(true);
							};
							break;
					}
				} else{
					if (lockedContent != null){
						lockedContent.gameObject.SetActive(true);
					}
				}

				//Text
				if (placeName != null){
					placeName.text = Singleton<LocalizationManagerImpl>.instance.GetTextValueByKey(_data.place.name);
				}

				//Image
				if (placeImage != null){
					placeImage.SetData(_data.place.flagThumbnail);
					placeImage.Refresh();
				}

				//Progress
				if (progressionText != null){
					progressionText.text = getProgressionText();
				}

				//Unlock text
				if (lockedText != null && !string.IsNullOrEmpty(lockedKeyText) && _data.place.minLevelIndex >= 0){
					lockedText.text = Singleton<LocalizationManagerImpl>.instance.GetFormatedTextKey(lockedKeyText, new string[] { (_data.place.minLevelIndex + 1).ToString() });
				}

				if (exclamation != null){
					bool show = CanShowIndicator(_data);
					exclamation.SetActive(show);
				}
			}
		}

		/// <summary>
		/// Without an animator nothing happens, not even the state change.
		/// </summary>
		protected IEnumerator playTransitionAnimation(ContentState state){
			if (animator != null){
				yield return new WaitForSeconds(delayToShowTransitions);
				switch (state){
					case ContentState.GettingAvailable:
						if (!string.IsNullOrEmpty(gettingAvailableTrigger)){
							animator.enabled = true;
							animator.SetTrigger(gettingAvailableTrigger);
						}
						break;
					case ContentState.GettingComplete:
						if (!string.IsNullOrEmpty(gettingCompleteTrigger)){
							animator.enabled = true;
							animator.SetTrigger(gettingCompleteTrigger);
						}
						// The state becomes Complete even when no trigger name is set.
						_data.placeState = ContentState.Complete;
						break;
				}
			}
		}

		protected void hideContents(){
			if (lockedContent != null){
				lockedContent.gameObject.SetActive(false);
			}
			if (availableContent != null){
				availableContent.gameObject.SetActive(false);
			}
			if (completedContent != null){
				completedContent.gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// Counts the place's non-event recipes as the total, and completed player recipes as
		/// progress.
		/// </summary>
		protected string getProgressionText(){
			string progression = null;
			bool recipeFound = true;
			if (_data != null){

        int totalCompleted = 0;
				int totalRecipes = 0;

				// With no recipes or no player place, the text is empty.
				if (_data.place.recipes != null && _data.place.recipes.Count > 0 && _data.playerPlace != null){
					foreach (string recipeId in _data.place.recipes){
						RecipeData recipeData = Singleton<RecipeManagerImpl>.instance.GetRecipeData(recipeId);
						if (recipeData != null && !recipeData.isEventRecipe){
							totalRecipes++;
						}
					}

					// A completed place reports every counted recipe as done.
					if (_data.playerPlace.state == ContentState.Complete){
						totalCompleted = totalRecipes;
					} else{
						List<PlayerRecipeData> playerRecipes = _data.playerPlace.recipes;
            foreach (PlayerRecipeData prData in playerRecipes) {
              if (prData.state == ContentState.Complete) {
                totalCompleted++;
                RecipeData recipeData = Singleton<RecipeManagerImpl>.instance.GetRecipeData(prData.id);
                // A completed event recipe is also added to the total. Example: 4 regular recipes
                // with 2 completed, plus 1 completed event recipe, gives "3/5".
                if (recipeData != null && recipeData.isEventRecipe) {
                  totalRecipes++;
                }
              }
            }
            // The result is clamped to 0 through totalRecipes.
            if (totalCompleted > totalRecipes){
              totalCompleted = totalRecipes;
            } else if (totalCompleted < 0) {
              totalCompleted = 0;
            }
          }
					progression = totalCompleted + "/" + totalRecipes;
				} else{
					recipeFound = false;
				}
			}
			return recipeFound ? progression : string.Empty;
		}

    /// <summary>
    /// Shows the indicator only for an Available place with at least one Available player recipe.
    /// </summary>
    protected bool CanShowIndicator(MetaPlaceUIData metaPlaceUiData) {
      bool show = false;
      if (metaPlaceUiData != null && metaPlaceUiData.placeState == ContentState.Available &&
          metaPlaceUiData.playerPlace.recipes != null && metaPlaceUiData.playerPlace.recipes.Count > 0) {
        foreach (PlayerRecipeData recipeData in metaPlaceUiData.playerPlace.recipes) {
          if (recipeData.state == ContentState.Available) {
            show = true;
            break;
          }
        }
      }
      return show;
    }

		public class MetaPlaceUIData{
			public PlaceMetaData place;
			public PlayerPlaceData playerPlace;
			/// <summary>
			/// Not fixed: playTransitionAnimation changes it from GettingComplete to Complete.
			/// </summary>
			public ContentState placeState;
			public MetaPlaceUIData(PlaceMetaData place, PlayerPlaceData playerPlace, ContentState placeState){
				this.place = place;
				this.playerPlace = playerPlace;
				this.placeState = placeState;
			}
		}
	}
}
