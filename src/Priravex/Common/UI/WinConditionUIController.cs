/*
 * One win-condition view: shows how much of a level goal is left, with its thumbnail, its
 * description and optional done or not-done ticks, in the HUD and in level-info or result lists.
 * SetData stores the goal and display flags. Init loads the goal config and level data, sets the
 * thumbnail, and registers the view on a new Entitas entity for effect-removed, match and
 * win-condition update events. Each event ends in Refresh, which reads the remaining amount from
 * the board and redraws when it changed or is zero or less.
 */
using TelleFen;
using Priravex.BSM;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Collections.Generic;
using DataManagerImpl = Priravex.BSM.DataManagerImpl;

namespace Priravex.Common.UI
{
    public class WinConditionUIController : UIController, IGameActivatedRemovedListener, IMatchListener, IWinConditionUpdateListener
    {
        public const string PREPARE_WINCONTITION_KEY = "LABELTEXT_WC_PREPARE";

        protected string levelId;
        protected LevelWinConditionData data;

        protected bool needToCheck = false;
        protected bool showTicks;
        /// <summary>
        /// The amount last drawn; -1 forces the next Refresh to redraw.
        /// </summary>
        protected int currentAmount = 0;

        public bool showResult;
        public bool isHUD;

        public ThumbnailUIController thumbnailController;
        public TextMeshProUGUI amountText;
        public TextMeshProUGUI resultText;
        public TextMeshProUGUI descriptionText;
        public Image completedImage;
        public Image uncompletedImage;

        public bool triggerAnimationOnUpdate = false;

        /// <summary>
        /// Taken from the goal's effect config. When set, this view refreshes when a win-condition
        /// effect entity is removed instead of on win-condition update events.
        /// </summary>
        protected bool _waitForEffectToUpdate;
        /// <summary>
        /// When set, a match of three or more cells plays the match animation and refreshes.
        /// </summary>
        protected bool _updateOnMatch;

        protected Animator _animator;
        protected WinConditionData _winConditionData;
        protected LevelData _levelData;

        private LevelJson levelJson;

        private GameEntity _listenerEntity;

        public LevelWinConditionData Data
        {
            get
            {
                return data;
            }
        }

        /// <summary>
        /// Exposes the int amount as a float.
        /// </summary>
        public float CurrentAmount
        {
            get
            {
                return currentAmount;
            }
        }

        protected override void InitControllers()
        {
            base.InitControllers();

            if (data != null)
            {
                currentAmount = GetAmount(data);

                _winConditionData = DataManagerImpl.instance.GetWinConditionData(data.id);
                _levelData = DataManagerImpl.instance.GetLevelData(levelId);

                if (_winConditionData != null)
                {
                    _waitForEffectToUpdate = _winConditionData.effectConfig != null && _winConditionData.effectConfig.uiWaitForEffectToUpdate;
                    _updateOnMatch = _winConditionData.effectConfig != null && _winConditionData.effectConfig.uiUpdateOnMatch;

                    if (thumbnailController != null)
                    {
                        ThumbnailData thumbnailData = getWinConditionThumbnailData();

                        thumbnailController.SetData(thumbnailData);
                        thumbnailController.Init(true);
                    }
                }
            }

            _animator = GetComponentInChildren<Animator>();

            // Subscribes this controller to activated-removed, match and win-condition-update
            // events, in place of the entity made by an earlier call.
            DestroyListenerEntity();
            GameEntity listener = Contexts.sharedInstance.game.CreateEntity();
            _listenerEntity = listener;
            listener.AddGameActivatedRemovedListener(this);
            listener.AddMatchListener(this);
            listener.AddWinConditionUpdateListener(this);

            // -1 makes Refresh's change test pass for any amount the board reports, so the first
            // draw always happens. Animation is switched off for that draw and restored
            // afterwards, so no step animation plays on init.
            currentAmount = -1;
            bool l_triggerAnimationOnUpdate = triggerAnimationOnUpdate;
            triggerAnimationOnUpdate = false;
            Refresh();
            triggerAnimationOnUpdate = l_triggerAnimationOnUpdate;
            // Set after the first draw. The uncompleted image then stays as the first draw left it
            // until a refresh at zero or below clears this flag again.
            needToCheck = true;
        }

        /// <summary>
        /// Destroying the listener entity stops events from reaching this view after it is gone.
        /// </summary>
        private void OnDestroy()
        {
            DestroyListenerEntity();
        }

        private void DestroyListenerEntity()
        {
            // Entitas reuses destroyed entities, so the kept one is destroyed only while it still
            // holds this controller's listener.
            if (_listenerEntity != null && _listenerEntity.isEnabled && _listenerEntity.hasWinConditionUpdateListener
                && _listenerEntity.winConditionUpdateListener.value.Contains(this))
            {
                _listenerEntity.Destroy();
            }
            _listenerEntity = null;
        }

        public override void Refresh()
        {
            base.Refresh();

            // Covers a Refresh before Init. Only _waitForEffectToUpdate is filled here, and data
            // must already be set.
            if (_winConditionData == null)
            {
                _winConditionData = DataManagerImpl.instance.GetWinConditionData(data.id);
                if (_winConditionData != null)
                {
                    _waitForEffectToUpdate = _winConditionData.effectConfig != null && _winConditionData.effectConfig.uiWaitForEffectToUpdate;
                }
            }

            int winConditionCurrent = BoardManagerImpl.instance.GetWinConditionRemaining(data.id);
            // A goal not in play: a level info shows the amount the caller passed; the HUD and a result, a goal done (an
            // over-completed one leaves less than 0).
            if (winConditionCurrent < 0) winConditionCurrent = isHUD || showResult ? 0 : GetAmount(data);

            // Redraws whenever the amount is at or below zero, and otherwise only on a change. For
            // example, if 5 was drawn and the board says 3, it redraws with animate true; if the
            // board says 5 again, nothing happens.
            if (winConditionCurrent <= 0 ||
                (winConditionCurrent != currentAmount && winConditionCurrent > -1))
            {
                bool animate = currentAmount > winConditionCurrent;

                currentAmount = winConditionCurrent;

                if (thumbnailController != null)
                {
                    ThumbnailData thumbnailData = getWinConditionThumbnailData();

                    thumbnailController.SetData(thumbnailData);
                    thumbnailController.Init(true);
                }

                if (amountText != null)
                {
                    // Zero shows "0", or nothing in a result view; resultText shows "x" plus the
                    // amount, for example "x3".
                    amountText.text = currentAmount > 0 ? currentAmount.ToString() : (showResult ? string.Empty : "0");
                }
                if (resultText != null)
                {
                    resultText.text = "x" + currentAmount.ToString();
                }
                if (descriptionText != null)
                {
                    descriptionText.text = getDescriptionText();
                }

                // Ticks appear only in result views with showTicks set; the completed tick shows
                // at exactly zero.
                if (completedImage != null && showTicks && showResult)
                {
                    completedImage.gameObject.SetActive(currentAmount == 0);
                }
                if (uncompletedImage != null && !needToCheck && showTicks && showResult)
                {
                    uncompletedImage.gameObject.SetActive(currentAmount > 0);
                }

                // Clearing needToCheck at zero lets the next refresh update the uncompleted image.
                if (currentAmount <= 0)
                {
                    needToCheck = false;
                }

                if (triggerAnimationOnUpdate && animate)
                {
                    startStepAnimation();
                }
            }
        }

        protected ThumbnailData getWinConditionThumbnailData()
        {
            ThumbnailData thumbData = null;
            RecipeData recipeData = null;
            List<LevelWinConditionData> winConditions = null;

            // The recipe comes first from the level data's first recipe, with the level's win
            // conditions. Failing that, it comes from the current event's recipe, with the win
            // conditions from levelJson, which must then be set.
            if (_levelData != null && _levelData.recipesList != null && _levelData.recipesList.Count > 0)
            {
                recipeData = _levelData.recipesList[0];
                winConditions = LevelManagerImpl.instance.GetLevelWinConditions(_levelData.id);
            }
            else if (BlackboardImpl.instance.transientData.events.currentEvent != null && !string.IsNullOrEmpty(BlackboardImpl.instance.transientData.events.currentEvent.recipeId))
            {
                recipeData = RecipeManagerImpl.instance.GetRecipeData(BlackboardImpl.instance.transientData.events.currentEvent.recipeId);
                winConditions = this.levelJson.levelConfig.winConditions;
            }

            if (winConditions != null && winConditions.Count > 0 && recipeData != null)
            {
                TileCollectorType tileCollectorType = TileCollectorType.Default;
                if (_levelData != null)
                {
                    tileCollectorType = _levelData.tileCollectorType;
                }

                // The collector is looked up with the first win condition of the list, not this
                // view's goal. The tile collector type is the level's, or Default when there is no
                // level data.
                RecipeTileCollectorConfigData recipeTileCollector = RecipeManagerImpl.instance.GetRecipeTileCollector(recipeData.id, winConditions[0].id, tileCollectorType);

                if (recipeTileCollector != null)
                {
                    // The HUD takes the collector's thumbnail; other views take the recipe's
                    // level-info thumbnail, but still only when a collector exists. A null result
                    // leaves the previous sprite in the thumbnail image.
                    thumbData = isHUD ? recipeTileCollector.winConditionThumbnail : recipeData.thumbnailConfigData.levelInfoThumbnail;
                }
            }

            return thumbData;
        }

        protected string getDescriptionText()
        {
            string description = null;

            RecipeData recipeData = null;
            
            if (_levelData != null && _levelData.recipesList != null && _levelData.recipesList.Count > 0)
            {
                recipeData = _levelData.recipesList[0];
            }
            else if (BlackboardImpl.instance.transientData.events.currentEvent != null && !string.IsNullOrEmpty(BlackboardImpl.instance.transientData.events.currentEvent.recipeId))
            {
                recipeData = RecipeManagerImpl.instance.GetRecipeData(BlackboardImpl.instance.transientData.events.currentEvent.recipeId);
            }

            // Without a recipe from the two sources above the recipe name is empty; _winConditionData
            // must be loaded.
            string recipeName = recipeData != null ? LocalizationManagerImpl.instance.GetTextValueByKey(recipeData.name) : string.Empty;

            // Without showResult, an empty description falls back to the prepare text formatted
            // with the recipe name; otherwise the description key is formatted. With showResult,
            // the uncompleted text is used whatever the amount.
            description = (!showResult) ? 
                            ((string.IsNullOrEmpty(_winConditionData.description)) ? 
                                LocalizationManagerImpl.instance.GetFormatedTextKey(PREPARE_WINCONTITION_KEY, recipeName) : 
                                LocalizationManagerImpl.instance.GetFormatedTextKey(_winConditionData.description)
                            ) : LocalizationManagerImpl.instance.GetTextValueByKey(_winConditionData.uncompletedText);

            return description;
        }

        public void SetData(string levelId, LevelJson levelJson, LevelWinConditionData data, bool needToCheck = false, bool showTicks = true, bool showResult = false, bool isHUD = false)
        {
            this.levelId = levelId;
            this.levelJson = levelJson;
            this.data = data;
            this.needToCheck = needToCheck;
            this.showTicks = showTicks;
            this.showResult = showResult;
            this.isHUD = isHUD;
        }

        private int GetAmount(LevelWinConditionData data)
        {
            // The goal amount as configured in the level data.
            int returnValue = data.amount;

            return returnValue;
        }

        protected virtual void startStepAnimation()
        {
            if (_animator != null)
            {
                // The animator is enabled even when it is inactive in the hierarchy; the trigger
                // is set only when it is active.
                _animator.enabled = true;
                if (_animator.gameObject.activeInHierarchy)
                {
                    _animator.enabled = true;
                    _animator.SetTrigger("scale");
                }
            }
        }

        protected virtual void startMatchAnimation()
        {
            if (_animator != null && _animator.gameObject.activeInHierarchy)
            {
                _animator.enabled = true;
                _animator.SetTrigger("match");
            }
        }

        public virtual void OnActivatedRemoved(GameEntity entity)
        {
            // Runs only for goals that wait on effects, and only when the removed entity is a
            // win-condition effect. Any such removal triggers a refresh, and Refresh reads this
            // goal's own amount.
            if (_waitForEffectToUpdate && entity != null && entity.hasEffect && entity.isWinConditionEffect)
            {
                Refresh();
            }
        }

        public void OnMatch(GameEntity entity, GameEntity source, List<GameEntity> matchedCells, bool triggerNearbyMatches, bool isSpecial,
            bool ignoreMatchesCount, bool removeDetachableFromAllTilesAffected)
        {
            // A matchedCells count above 2 means three or more cells.
            if (_updateOnMatch && entity != null && entity.hasMatch && matchedCells != null && matchedCells.Count > 2)
            {
                startMatchAnimation();
                Refresh();
            }
        }

        public void OnWinConditionUpdate(GameEntity entity, GameEntity winConditionEntity, int amount)
        {
            // Ignores updates for other goals, and for goals that wait on effects, which refresh
            // from OnActivatedRemoved instead.
            if (winConditionEntity.winCondition.id.Equals(data.id) && !_waitForEffectToUpdate)
            {
                // The step animation plays here when amount is -1 or differs from the drawn
                // amount, whether or not triggerAnimationOnUpdate is set. Refresh may trigger it
                // again if that flag is set and the amount fell.
                if (amount == -1 || currentAmount != amount)
                {
                    startStepAnimation();
                }
                Refresh();
            }
        }
    }
}
