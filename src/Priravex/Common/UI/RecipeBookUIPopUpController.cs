/*
 * Shows the recipe book at one of three pages: one chosen for a specific recipe, the page of the
 * player's current place, or, in alternative mode, the book as the page controller sets it up.
 * setData decodes the Show data into a recipe to show and an alternative-open flag. LoadData then
 * picks the page, and InitControllers hands it to the page controller before opening the recipe or
 * the countries view. Closing takes two steps when a recipe was requested, and hiding destroys the
 * whole popup object. Each added recipe spawns a fly-in effect, and completing the story sequence
 * closes the book.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Priravex.BSM;
using Priravex.BSM.UI;
using TelleFen;
using DataManagerImpl = Priravex.BSM.DataManagerImpl;

namespace Priravex.Common.UI
{
    public class RecipeBookUIPopUpController : UIPopUpController
    {

        //--------------------------------------------------------------------------------------------------
        public static event Action OnRecipeBookClosed;

        public RecipePageUIController recipePageUIController;

        public RecipeBookNewAddedEffectController recipeNewAddedEffectController;

        protected RecipePageData CurrentPageData;

        /// <summary>
        /// Copies the alternative-open flag from the open data and is passed to the page
        /// controller's SetData.
        /// </summary>
        protected bool _isInitialFill;

        protected RecipeBookNewAddedEffectController _cachedEffect;

        protected bool recipeUnlocked;

        protected bool _alternativeOpen;

        protected RecipeData _recipeToShow;

        protected RecipeBookOpenData _openBookData;

        /// <summary>
        /// Show data for this popup: the recipe to open, which may be null, and whether to open in
        /// alternative mode.
        /// </summary>
        public class RecipeBookOpenData
        {
            public bool _alternativeOpen;

            public RecipeData recipeToShow;

            public RecipeBookOpenData(bool alternativeOpen, RecipeData recipeData)
            {
                _alternativeOpen = alternativeOpen;
                recipeToShow = recipeData;
            }
        }

        protected override void ShowActions()
        {
            base.ShowActions();
            PlaySoundFx("BookShow");
        }

        protected override void BindEvents()
        {
            StoryUIPopUpController.OnStoryRecipeBookCompleted += StoryUnlockFirstReceiptPopUpController_OnStoryRecipeBookCompleted;
            RecipeUIController.OnRecipeAdded += RecipeUIController_OnRecipeAdded;
        }

        protected override void UnBindEvents()
        {
            StoryUIPopUpController.OnStoryRecipeBookCompleted -= StoryUnlockFirstReceiptPopUpController_OnStoryRecipeBookCompleted;
            RecipeUIController.OnRecipeAdded -= RecipeUIController_OnRecipeAdded;
        }

        protected override void LoadData()
        {
            base.LoadData();

            // With a recipe to show, every page is scanned with no early exit, so if the recipe id
            // appears on several pages the last matching page is used. Without one, the page comes
            // from the current place id, and an empty place id leaves CurrentPageData unchanged.
            if (_recipeToShow != null)
            {
                List<RecipePageData> pages = DataManagerImpl.instance.GetRecipePages();
                if (pages != null && pages.Count > 0)
                {
                    foreach (RecipePageData record in pages)
                    {
                        string id = _recipeToShow.id;
                        if (record.recipes.Contains(id))
                        {
                            CurrentPageData = record;
                        }
                    }
                }
            } else
            {
                string levelId = PlayerManagerImpl.instance.GetCurrentPlayerCurrenPlaceId();
                if (!String.IsNullOrEmpty(levelId))
                {
                    CurrentPageData = DataManagerImpl.instance.GetRecipePageData(levelId);
                }
            }
        }

        protected override void InitControllers()
        {
            base.InitControllers();            

            if (CurrentPageData != null && recipePageUIController != null)
            {
                recipePageUIController.SetData(CurrentPageData, _isInitialFill);
                recipePageUIController.Init();

                // A requested recipe is opened directly. Without one, the countries view is shown,
                // except in alternative mode, where the page is left as Init set it.
                if (_recipeToShow != null)
                {
                    recipePageUIController.openRecipeScript(_recipeToShow);
                } else if (!_alternativeOpen)
                {
                    recipePageUIController.goToCountries();
                }
            }
        }

        public override void Refresh()
        {
            base.Refresh();

            if (recipePageUIController != null)
            {
                recipePageUIController.Refresh();
            }
        }

        public override void Close(bool clearQueue = false)
        {
            // ResetBook, the close sound and the effect cleanup run on both close steps.
            recipePageUIController.ResetBook();
            PlayCloseSoundFx();
            DestroyEffect();
            // When opened for a specific recipe, closing only clears the stored collected recipe
            // and returns to the countries view. The popup stays open and OnRecipeBookClosed is
            // not raised; from the countries view the next close closes it.
            if (_recipeToShow != null)
            {
                PlayerPrefs.SetString("recipeCollected", string.Empty);
                
                if (recipePageUIController != null)
                {
                    recipePageUIController.goToCountries();
                }
                _recipeToShow = null;
            } 
            else
            {
                if (OnRecipeBookClosed != null)
                {
                    OnRecipeBookClosed();
                }
                base.Close(clearQueue);
            }
        }

        protected override void changeVisibility(bool visible)
        {
            base.changeVisibility(visible);
            // Hiding destroys this popup's GameObject, so the instance cannot be shown again once
            // hidden.
            if (!visible)
            {
                Destroy(gameObject);
            }
        }

        protected override void setData(object data)
        {
            // Null data opens with defaults, meaning no recipe and not alternative. Any non-null
            // object that is not a RecipeBookOpenData makes the cast throw InvalidCastException.
            _openBookData = (data != null) ? (RecipeBookOpenData)data : new RecipeBookOpenData(false, null);
            _isInitialFill = _openBookData._alternativeOpen;
            _alternativeOpen = _openBookData._alternativeOpen;
            _recipeToShow = _openBookData.recipeToShow;

        }

        public void DestroyEffect()
        {
            // _cachedEffect is destroyed only when it holds a reference.
            if (_cachedEffect != null)
            {
                Destroy(_cachedEffect.gameObject);
            }
        }

        public void StoryUnlockFirstReceiptPopUpController_OnStoryRecipeBookCompleted()
        {
            Close();
        }

        protected void RecipeUIController_OnRecipeAdded(GameObject target, ThumbnailData thumbnailData)
        {
            // Each added recipe spawns its own effect instance from the template under this
            // popup's transform; this method keeps no reference to it.
            if (recipeNewAddedEffectController != null)
            {
                // Instantiate effect
                RecipeBookNewAddedEffectController instantiatedEffect = Instantiate(recipeNewAddedEffectController, transform);
                instantiatedEffect.SetTarget(target, thumbnailData);
                // Zero offsets make the effect's rect edges coincide with its anchors, so it spans
                // the area its anchors cover inside this popup.
                instantiatedEffect.GetComponent<RectTransform>().offsetMax = Vector2.zero;
                instantiatedEffect.GetComponent<RectTransform>().offsetMin = Vector2.zero;

                instantiatedEffect.Init();

                // Play effect
                instantiatedEffect.StartEffect();
            }
        }
    }
}
