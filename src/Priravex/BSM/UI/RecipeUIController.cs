/*
 * Drives one recipe entry in the recipe book. SetData stores the recipe and its state, and then
 * InitControllers or Refresh call changeRecipeState. That method fills the thumbnails, the
 * localized names and the unlock-level label, and fires the animator trigger for the state. Two
 * states move on by themselves. ReadyToUnlock waits for the progression bar to report its fill
 * finished and then becomes Unlocked. NewAdded waits for a curve motion effect to finish and then
 * becomes InProgress, and each of these changes redraws the entry one second later.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using System.Collections;
using Priravex.Common.UI;
using TelleFen;
using Priravex.BSM.UI;

namespace Priravex.BSM.UI
{
    public class RecipeUIController : UIController
    {
        /// <summary>
        /// Raised by OpenRecipeScript with this entry's data, and only while the state is Unlocked.
        /// </summary>
        public static Action<RecipeData> OnRecipeSelected;
        /// <summary>
        /// Raised by showNewAddedFx after its delay, with the unlocked thumbnail's GameObject and
        /// the recipe's default thumbnail data.
        /// </summary>
        public static Action<GameObject, ThumbnailData> OnRecipeAdded;

        /// <summary>
        /// Animator trigger names. NewAdded and Locked both fire the locked trigger, and InProgress
        /// and ReadyToUnlock both fire the in-progress trigger.
        /// </summary>
        protected const string NEW_RECIPE_TRIGGER = "newRecipe";
        protected const string RECIPE_IN_PROGRESS_TRIGGER = "inProgress";
        protected const string RECIPE_READY_TO_UNLOCK_TRIGGER = "unlocked";
        protected const string RECIPE_UNLOCKED_TRIGGER = "end";
        protected const string RECIPE_LOCKED_TRIGGER = "locked";
        

        protected RecipeData data;
        protected RecipeState currentState;
        /// <summary>
        /// Forwarded to the progression bar. It also decides whether NewAdded schedules the added
        /// effect and whether InProgress starts the initial fill.
        /// </summary>
        protected bool _isInitialFill;
        /// <summary>
        /// Set as soon as showNewAddedFx starts, so the NewAdded effect is scheduled once per
        /// initialization. InitControllers clears it and Refresh does not.
        /// </summary>
        protected bool _isNewAddedSet;

        public ThumbnailUIController lockedThumbnail;
        public TextMeshProUGUI unlockAtText;
        
        public ThumbnailUIController unlockedThumbnail;
        public TextMeshProUGUI completeNameText;
        public GameObject viewRecipeText;
        
        public TextMeshProUGUI inProgressNameText;
        public RecipeBarUIController recipeProgressionUIController;

        #region Recipe state active time
        public Animator animator;
        /// <summary>
        /// Duration in seconds handed to the bar's fill effects.
        /// </summary>
        public float barFillEffectTime = 1f;
        #endregion

        public RecipeData Data
        {
            get { return data; }
        }

        #region BSM METHODS

        protected override void BindEvents()
        {
            base.BindEvents();
            // Both events are reached through their type names, so every entry receives every
            // finish. Each handler acts only when its own currentState matches.
            RecipeBarUIController.OnFillEffectFinished += RecipeUIController_OnFillEffectFinished;
            CurveMotionEffectController.OnFinished += RecipeBookNewAddedEffectController_OnFinished;
        }

        protected override void UnBindEvents()
        {
            RecipeBarUIController.OnFillEffectFinished -= RecipeUIController_OnFillEffectFinished;
            CurveMotionEffectController.OnFinished -= RecipeBookNewAddedEffectController_OnFinished;
            base.UnBindEvents();
        }

        protected override void InitControllers()
        {
            base.InitControllers();
            // Without data nothing is drawn. A fresh init clears the new-added flag so the
            // NewAdded effect can be scheduled again.
            if (data != null)
            {
                _isNewAddedSet = false;
                changeRecipeState();
            }
        }

        public override void Refresh()
        {
            base.Refresh();
            if (data != null)
            {
                changeRecipeState();
            }
        }

        /// <summary>
        /// Waits delay seconds, then starts either the bar's initial fill or its regular fill over
        /// barFillEffectTime. Nothing happens if no bar is assigned.
        /// </summary>
        public IEnumerator StartFillEffect(float delay,bool initialFill)
        {
            yield return new WaitForSeconds(delay);

            if (recipeProgressionUIController != null)
            {
                if (initialFill)
                {
                    recipeProgressionUIController.startInitialFillEffect(barFillEffectTime);
                }
                else
                {
                    recipeProgressionUIController.startFillEffect(barFillEffectTime);
                }
            }
        }

        /// <summary>
        /// Only stores the values. Nothing is drawn until InitControllers or Refresh runs.
        /// </summary>
        public void SetData(RecipeData data, RecipeState currentState, bool isInitialFill = false)
        {
            this.data = data;
            this.currentState = currentState;
            _isInitialFill = isInitialFill;
        }

        public void OpenRecipeScript()
        {
            // Taps on locked, new or in-progress entries are ignored.
            if (currentState == RecipeState.Unlocked)
            {
                if (OnRecipeSelected != null)
                {
                    OnRecipeSelected(data);
                }

                if (AnalyticsManagerImpl.instance != null)
                {
                    string screenName = "MetaGameScene";
                    string screenClassName = "RecipeBook";
                    string controlId = "PopUp";
                    // The tracked event name is the fixed prefix followed by the recipe's name.
                    AnalyticsManagerImpl.instance.TrackUIInteraction("RecipeBookShow" + data.name, screenName, screenClassName, controlId);
                }
            }
        }

        #endregion

        #region Internal BSM Logic
        /// <summary>
        /// Redraws the whole entry from data and currentState. It needs data to be non-null, and
        /// both callers check this first.
        /// </summary>
        protected void changeRecipeState()
        {
            if (data.thumbnailConfigData != null && data.thumbnailConfigData.defaultThumbnail != null)
            {
                if (lockedThumbnail != null)
                {
                    lockedThumbnail.SetData(data.thumbnailConfigData.defaultThumbnail);
                    lockedThumbnail.Init(true);
                }
                if (unlockedThumbnail != null)
                {
                    unlockedThumbnail.SetData(data.thumbnailConfigData.defaultThumbnail);
                    unlockedThumbnail.Init(true);
                }
            }
            
            LocalizationManagerImpl.instance.ChangeTextValueByKey(data.name, null, completeNameText);
            LocalizationManagerImpl.instance.ChangeTextValueByKey(data.name, null, inProgressNameText);

            if (unlockAtText != null)
            {
                // The label shows the level of the recipe unlocked by the mission found for this
                // recipe, through a localized format string. If no mission is found, the label is
                // left unchanged.
                var missionLevelData = MissionManagerImpl.instance.GetMissionDataFromRecipe(data.id);

                if (missionLevelData != null)
                {
                    var missionIndex = missionLevelData.index;
                    var recipeLevel = string.Empty;
                    var missionData = MissionManagerImpl.instance.GetIndexMissionData(missionIndex);
                    recipeLevel = MissionManagerImpl.instance.GetLevelFromRecipe(missionData.unlockedRecipeId);
                    unlockAtText.text = LocalizationManagerImpl.instance.GetFormatedTextKey("LABELTEXT_UNLOCK_AT", recipeLevel);
                }
            }

            // Every branch enables the animator and sets its trigger only while the animator's
            // GameObject is active in the hierarchy.
            switch (currentState)
            {
                case RecipeState.NewAdded:
                    if (animator != null && animator.gameObject.activeInHierarchy)
                    {
                        animator.enabled = true;
                        animator.SetTrigger(RECIPE_LOCKED_TRIGGER);
                    }

                    if (recipeProgressionUIController != null)
                    {
                        // NewAdded and InProgress pass false as the second bar argument and
                        // forward the initial-fill flag. ReadyToUnlock passes true and then false.
                        recipeProgressionUIController.SetData(data,false,_isInitialFill);
                        recipeProgressionUIController.Init(true);
                    }

                    // Schedules the added effect after one second, only on an initial fill and
                    // only once until the next InitControllers.
                    if (_isInitialFill && !_isNewAddedSet)
                    {
                        StartCoroutine(showNewAddedFx(1f));
                    }

                    break;
                case RecipeState.InProgress:
                    if (animator != null && animator.gameObject.activeInHierarchy)
                    {
                        animator.enabled = true;
                        animator.SetTrigger(RECIPE_IN_PROGRESS_TRIGGER);
                    }
                    if (recipeProgressionUIController != null)
                    {
                        recipeProgressionUIController.SetData(data,false,_isInitialFill);
                        recipeProgressionUIController.Init(true);
                    }

                    // Starts the bar's initial fill half a second later, only on an initial fill.
                    if (_isInitialFill)
                    {
                        StartCoroutine(StartFillEffect(0.5f, true));
                    }

                    break;
                case RecipeState.ReadyToUnlock:
                    if (animator != null && animator.gameObject.activeInHierarchy)
                    {
                        animator.enabled = true;
                        animator.SetTrigger(RECIPE_IN_PROGRESS_TRIGGER);
                    }
                    if (recipeProgressionUIController != null)
                    {
                        recipeProgressionUIController.SetData(data,true,false);
                        recipeProgressionUIController.Init(true);
                    }

                    // Starts the regular fill after 0.3 seconds. If the bar then raises
                    // OnFillEffectFinished while this entry is still ReadyToUnlock, the entry
                    // moves on to Unlocked.
                    StartCoroutine(StartFillEffect(0.3f, false));
                    break;
                case RecipeState.Unlocked:
                    if (animator != null && animator.gameObject.activeInHierarchy)
                    {
                        animator.enabled = true;
                        animator.SetTrigger(RECIPE_UNLOCKED_TRIGGER);
                    }
                    if (viewRecipeText != null)
                    {
                        // Only the Unlocked branch turns this on, and no branch here hides it
                        // again.
                        viewRecipeText.SetActive(true);
                    }
                    break;
                case RecipeState.Locked:
                    if (animator != null && animator.gameObject.activeInHierarchy)
                    {
                        animator.enabled = true;
                        animator.SetTrigger(RECIPE_LOCKED_TRIGGER);
                    }
                    break;
            }
        }

        /// <summary>
        /// The flag is set before waiting, so a Refresh during the delay cannot schedule a second
        /// effect.
        /// </summary>
        protected IEnumerator showNewAddedFx(float delay)
        {
            _isNewAddedSet = true;
            yield return new WaitForSeconds(delay);
            if (OnRecipeAdded != null)
            {
                // Needs unlockedThumbnail and the recipe's default thumbnail to be set.
                OnRecipeAdded(unlockedThumbnail.gameObject, data.thumbnailConfigData.defaultThumbnail);
            }
        }

        protected IEnumerator delayedRefresh(float delay)
        {
            yield return new WaitForSeconds(delay);
            Refresh();
        }

        /// <summary>
        /// Picks the popup for the recipe's map. A map list with exactly one level opens SagaMap,
        /// and any other result, including a null list, opens MetaMap with the same data.
        /// </summary>
        protected void OpenSaga()
        {
            List<MapLevelData> maps = new List<MapLevelData>();
            PlayerExtraMapLevelsData mapData = null;
            if (data != null)
            {
                string recipeMapId = data.mapId;
                mapData = PlayerManagerImpl.instance.GetCurrentPlayerExtraMapLevelsData(recipeMapId);
                maps = MapManagerImpl.instance.GetAllMapLevels(recipeMapId);
                if (maps != null && maps.Count == 1)
                {
                    PopUpManagerImpl.instance.ShowPopUp(PopUpType.SagaMap, new MetaMapUIController.MetaMapUIData(maps, mapData, data.id, false, true), true, false, true);
                }
                else 
                {
                    PopUpManagerImpl.instance.ShowPopUp(PopUpType.MetaMap, new MetaMapUIController.MetaMapUIData(maps, mapData, data.id, false, true), true, false, true);
                }
            }
        }

        protected void RecipeUIController_OnFillEffectFinished()
        {
            // For ReadyToUnlock it plays the unlocked trigger, switches to Unlocked and refreshes
            // a second later. That refresh runs the Unlocked branch, which fires the end trigger
            // and shows the view text.
            if (currentState == RecipeState.ReadyToUnlock)
            {
                if (animator != null && animator.gameObject.activeInHierarchy)
                {
                    animator.enabled = true;
                    animator.SetTrigger(RECIPE_READY_TO_UNLOCK_TRIGGER);
                }
                // The state changes before the delayed refresh, so further fill finishes during
                // that second no longer match and are ignored.
                currentState = RecipeState.Unlocked;
                StartCoroutine(delayedRefresh(1f));
            }
            
        }

        protected void RecipeBookNewAddedEffectController_OnFinished(CurveMotionEffectController effectController)
        {
            // The effect argument is not checked, so any curve motion finish counts. A NewAdded
            // entry becomes InProgress, and the delayed Refresh then runs the InProgress branch.
            if (currentState == RecipeState.NewAdded)
            {
                if (animator != null && animator.gameObject.activeInHierarchy)
                {
                    animator.enabled = true;
                    animator.SetTrigger(NEW_RECIPE_TRIGGER);
                }
                currentState = RecipeState.InProgress;
                StartCoroutine(delayedRefresh(1f));
            }
            
        }
        #endregion
    }
}
