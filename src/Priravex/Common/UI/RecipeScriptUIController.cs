/*
 * A popup that shows one recipe's full text. setData receives the RecipeData as a plain object and
 * casts it. InitControllers fills the thumbnail, the localized script and name, and the raw
 * ingredients, and Refresh re-localizes the script and name. Closing the popup can show a one-time
 * story: on the first close while the player has exactly one completed recipe, it sets a
 * preference flag and shows the completion story unless that story's own flag is already set.
 * Every fill and every close scrolls the text back to the top.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using TelleFen;
using UnityEngine.UI;
using Priravex.BSM;

namespace Priravex.Common.UI
{
    /// <summary>
    /// Implementation of <see cref="UIPopUpController"/> to 
    /// provide methods to show and handle the <see cref="RecipeScriptUIController"/> pop up.
    /// </summary>
    public class RecipeScriptUIController : UIPopUpController
    {
		#region Variables and properties
		/// <summary>
		/// Story id looked up on the first close after the first recipe is completed.
		/// </summary>
		public const string COMPLETE_TUTORIAL_ID = "sagaCompleted_story";
		
		protected RecipeData _data;

		#region Script parameters
		[Header("Recipe Script Parameters")]
		public ThumbnailUIController thumbnailUIController;
		public TextMeshProUGUI scriptText;
		public TextMeshProUGUI ingredientsText;
		public TextMeshProUGUI nameText;
		public Scrollbar recipeScrollbar;
		#endregion
		#endregion

		#region Methods
		#region Protected methods
		protected override void InitControllers()
        {
            base.InitControllers();

			if (_data != null){
				if( thumbnailUIController != null && _data.thumbnailConfigData != null && _data.thumbnailConfigData.defaultThumbnail != null) {
					thumbnailUIController.SetData(_data.thumbnailConfigData.defaultThumbnail);
					thumbnailUIController.Init(true);
				}
				
				if (scriptText != null){
					scriptText.text = LocalizationManagerImpl.instance.GetTextValueByKey( _data.script );
				}

				if (ingredientsText != null){
					// Ingredients are shown as stored, without localization, and Refresh does not
					// rewrite them.
					ingredientsText.text = _data.ingredients;
				}

				if (nameText != null){
					nameText.text = LocalizationManagerImpl.instance.GetTextValueByKey( _data.name );
				}

				if (recipeScrollbar != null){
					recipeScrollbar.value = 1; //Top scrollbar
				}
			} 

            Refresh();
        }

		protected override void setData(object data)
        {
            // Throws InvalidCastException when given anything other than a RecipeData. A null
            // passes through and leaves the popup unfilled.
            _data = (RecipeData)data;
        }
		#endregion

		#region Public methods
		public override void Close(bool clearQueue = false)
		{
			base.Close(clearQueue);
			
			// Both flags live in PlayerPrefs. This one is set on the first eligible close even if
			// the story is missing, and the story's id is used as a second key so the story plays
			// at most once.
			int firstRecipeanimationShowed = PlayerPrefs.GetInt("pref_first_recipe_complete",0);
			List<PlayerRecipeData> completedRecipes = PlayerManagerImpl.instance.GetCurrentPlayerCompletedRecipes();
			// With zero or several completed recipes the flag stays 0, and the check runs again on
			// the next close.
			if (firstRecipeanimationShowed == 0 && completedRecipes != null && completedRecipes.Count == 1){
				PlayerPrefs.SetInt("pref_first_recipe_complete",1);
				StoryData data = StoryManagerImpl.instance.GetStoryData(COMPLETE_TUTORIAL_ID);
				if( data != null && PlayerPrefs.GetInt(data.id,0) == 0 ){
					PlayerPrefs.SetInt(data.id,1);
					MetaGameManagerImpl.instance.CurrentMetaGameGameMode.ShowStory(data);
				}
			}

			if (recipeScrollbar != null){
				recipeScrollbar.value = 1; //Top scrollbar
			}
			
		}
		public override void Refresh()
        {
            base.Refresh();

			if (_data != null) {
				if(thumbnailUIController != null) {
					thumbnailUIController.Refresh();
				}

				if (scriptText != null){
					scriptText.text = LocalizationManagerImpl.instance.GetTextValueByKey( _data.script );
				}

				if (nameText != null){
					nameText.text = LocalizationManagerImpl.instance.GetTextValueByKey( _data.name ); // Localization
				}

				if (recipeScrollbar != null){
					recipeScrollbar.value = 1; //Top scrollbar
				}
			} 
        }
		#endregion
		#endregion
    }
}
