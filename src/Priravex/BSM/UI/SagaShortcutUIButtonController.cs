/*
 * Shows a shortcut button for the next recipe saga that the recipe manager reports as still to
 * complete. Init looks up that recipe id, hides the whole button when there is none, and fills in
 * the localized name and the rescue thumbnail. GoToSaga then opens the saga map panel for that
 * recipe through the current meta game mode.
 */
using TMPro;
using UnityEngine;
using TelleFen;
using Priravex.BSM;
using Priravex.Common.UI;

namespace Priravex.BSM.UI
{
    public class SagaShortcutUIButtonController : UIController
    {
        public TextMeshProUGUI recipeText;
        public ThumbnailUIController recipeImage;

        protected string recipeId;


        public override void Init(bool forceInit = false)
        {
            base.Init(forceInit);

            recipeId = GetNextSagaToComplete();
            // A null or empty id hides the button, and FillButtonInfo then does nothing.
            gameObject.SetActive(!string.IsNullOrEmpty(recipeId));
            FillButtonInfo();
        }

        public void FillButtonInfo()
        {
            if (!string.IsNullOrEmpty(recipeId))
            {
                RecipeData recipeData = RecipeManagerImpl.instance.GetRecipeData(recipeId);
            
                if (recipeData != null)
                {
                    if (recipeText != null)
                    {
                        recipeText.text = LocalizationManagerImpl.instance.GetTextValueByKey(recipeData.name);
                    }
                    if (recipeImage != null)
                    {
                        // Uses the recipe's rescue thumbnail rather than its default thumbnail.
                        recipeImage.SetData(recipeData.thumbnailConfigData.rescueThumbnail);
                        recipeImage.Init(true);
                    }
                }
            }
        }

        public string GetNextSagaToComplete()
        {
            string recipeId = string.Empty;
            recipeId = RecipeManagerImpl.instance.GetNextRecipeSagaToComplete();
            return recipeId;
        }

        public void GoToSaga()
        {
            // recipeId is the value stored at the last Init, so the panel opens for that recipe
            // even if saga progress changed since then.
            if (!string.IsNullOrEmpty(recipeId))
            {
                var recipeData = RecipeManagerImpl.instance.GetRecipeData(recipeId);
                MetaGameManagerImpl.instance.CurrentMetaGameGameMode.ShowSagaMapPanel(recipeData);
            }
        }
    }
}
