/*
 * Shows the pre-level pop-up for an event level and starts that level. LoadControllers resolves
 * the level from the data given to setData, or from the blackboard's current event level.
 * InitControllers fills the win-condition, booster, counter and level-name widgets. PlayLevel
 * charges the selected boosters, clones the level, stores the clone as the blackboard's current
 * event level and goes straight to event gameplay. Closing resets the data and the initialized
 * flag, so the next showing loads everything again.
 */
using System;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.SceneManagement;
using Priravex.BSM;
using Priravex.Common.UI;
using TelleFen;
using TMPro;
using Entitas;

namespace Priravex.BSM.UI
{
    public class EventLevelInfoUIPopUpController : UIPopUpController
    {
        /// <summary>
        /// Payload for setData; levelId and levelJson may be empty and are filled by
        /// LoadControllers, while eventData only drives the level counter.
        /// </summary>
        public class EventLevelInfoPopUpData
        {
            public string levelId;
            public LevelJson levelJson;
            public GameEventData eventData;

            public EventLevelInfoPopUpData (string levelId, LevelJson levelJson, GameEventData eventData)
            {
                this.levelId = levelId;
                this.levelJson = levelJson;
                this.eventData = eventData;
            }
        }

        protected EventLevelInfoPopUpData data;

        public WinConditionListUIController  winConditionListUIController;
        public BoosterListUIController       boosterListUIController;
        public BoosterInfoListUIController   boosterInfoListUIController;
        public TextMeshProUGUI               levelName;
        public EventLevelsCounterUIController eventsLevels;

        protected bool playCloseSound = true;
        protected LevelJson cloneLevelJson;
        protected bool _isGoingToGameplay;

        protected void StoreManagerImpl_OnPurchaseCompleted (string purchase)
        {
            Refresh();
        }

        /// <summary>
        /// Init runs at preload with whatever data setData stored, so the widgets exist before the
        /// pop-up is shown.
        /// </summary>
        protected override void PreloadActions ()
        {
            base.PreloadActions ();

            Init (data, true);
        }

        /// <summary>
        /// The show sound plays each time the object is enabled.
        /// </summary>
        protected override void OnEnable ()
        {
            base.OnEnable ();

            PlayShowSoundFx (true);
        }

        protected override void ShowActions ()
        {
            base.ShowActions ();

            Contexts.sharedInstance.gameState.ChangeInputState (false);
        }

        protected override void LoadControllers ()
        {
            base.LoadControllers ();

            // Load data
            if (data == null)
            {
                // With every field empty, the blackboard fallback below supplies the level id.
                data = new EventLevelInfoPopUpData (string.Empty, null, null);
            }

            // Load current event level
            if (string.IsNullOrEmpty(data.levelId))
            {
                data.levelId = Singleton<BlackboardImpl>.instance.transientData.events.currentLevel.id;
            }

            // A level JSON supplied in the data is kept; it is loaded from LevelManagerImpl only
            // when missing.
            if (!string.IsNullOrEmpty (data.levelId) && data.levelJson == null)
            {
                data.levelJson = Singleton<LevelManagerImpl>.instance.GetLevelJson (data.levelId);
            }
        }

        protected override void InitControllers ()
        {
            base.InitControllers ();

            // Without level JSON, none of the widgets below are set up.
            if (data.levelJson != null)
            {
                // Init win conditions
                if (winConditionListUIController != null)
                {
                    winConditionListUIController.SetData (data.levelJson.id, data.levelJson, data.levelJson.levelConfig.winConditions);
                    winConditionListUIController.Init (true);
                }

                // Init boosters
                if (boosterListUIController != null)
                {
                    boosterListUIController.SetData ();
                    boosterListUIController.Init (true);
                }

                // Init booster info
                if (boosterInfoListUIController != null)
                {
                    boosterInfoListUIController.Init (true);
                }

                // Init series level counter
                if (eventsLevels != null && data.eventData != null)
                {
                    // The counter is only set up when the data carries the event.
                    eventsLevels.SetData (data.eventData.id);
                    eventsLevels.Init (true);
                }

                // Init level name
                if(levelName != null)
                {
                    // The name comes from the recipe of the blackboard's current event, not from
                    // data.eventData; when no recipe is found, the text keeps its previous value.
                    RecipeData recipeData = Singleton<RecipeManagerImpl>.instance.GetRecipeData(Singleton<BlackboardImpl>.instance.transientData.events.currentEvent.recipeId);
                    if(recipeData != null)
                    {
                        levelName.text = Singleton<LocalizationManagerImpl>.instance.GetFormatedTextKey (recipeData.name);
                    }
                }
            }
        }

        /// <summary>
        /// Plays the close sound, when playCloseSound is set, before the base close steps.
        /// </summary>
        public override void Close (bool clearQueue = false)
        {
            if (playCloseSound)
            {
                PlayCloseSoundFx ();
            }

            base.Close (clearQueue);
        }

        protected override void CloseActions ()
        {
            // Clearing data and IsInitialized makes the next showing resolve the level again from
            // scratch.
            data = new EventLevelInfoPopUpData(string.Empty, null, null);
            IsInitialized = false;

            base.CloseActions ();
        }

        public override void Refresh ()
        {
            base.Refresh();

            // Update boosters
            if(boosterListUIController != null)
            {
                boosterListUIController.Refresh();
            }
        }

        /// <summary>
        /// A null argument keeps the previous data; an object of any other type makes the cast
        /// throw InvalidCastException.
        /// </summary>
        protected override void setData (object data)
        {
            if (data != null) {
                this.data = (EventLevelInfoPopUpData)data;           
            }
        }

        /// <summary>
        /// The base visibility change runs first. Event gameplay with the clone is entered on a
        /// hide only while _isGoingToGameplay is set, and both are reset afterwards.
        /// </summary>
        protected override void changeVisibility (bool visible)
        {
            base.changeVisibility (visible);

            // Go to event gameplay
            if (_isGoingToGameplay && !visible)
            {
                _isGoingToGameplay = false;
                Singleton<MetaGameManagerImpl>.instance.CurrentMetaGameGameMode.GoToEventGameplay (cloneLevelJson);
                cloneLevelJson = null;
            }
        }

        /// <summary>
        /// Closes only while the active scene has build index 2; elsewhere the call does nothing.
        /// </summary>
        public void ClosePopUp(bool clearQueue = false)
        {
            if (SceneManager.GetActiveScene().buildIndex == 2) 
            {
                Close(clearQueue);
            }
        }

        /// <summary>
        /// This pop-up neither closes itself nor waits for a hide: in scene build index 2 it enters
        /// event gameplay at once, and elsewhere it only charges boosters and clones the level.
        /// data.levelJson must be set.
        /// </summary>
        public void PlayLevel()
        {
            checkBoostersSelected (false);

            cloneLevelJson = (LevelJson) data.levelJson.Clone();

            // MetaGameMode call
            if (SceneManager.GetActiveScene().buildIndex == 2) 
            {
                Singleton<BlackboardImpl>.instance.transientData.events.currentLevel = cloneLevelJson;
                Singleton<MetaGameManagerImpl>.instance.CurrentMetaGameGameMode.GoToEventGameplay(cloneLevelJson);
            }
        }

        /// <summary>
        /// Follows the daily challenge rule without the free booster exemption. Each selected
        /// booster (butterfly, explosive, moves) missing from the level's config costs one unit;
        /// for example, explosive selected while the config lists explosive costs nothing. Saves
        /// only when saveOnFinish is true and something was removed.
        /// </summary>
        protected void checkBoostersSelected(bool saveOnFinish = true)
        {
            bool saveRequired = false;
            if (Singleton<BlackboardImpl>.instance.transientData.meta.useBoosterButterfly)
            {
                BoosterData butterfly = Singleton<BoosterManagerImpl>.instance.GetBoosterDataByType(BoosterType.Butterfly);
                if (butterfly != null && !data.levelJson.levelConfig.boosters.Contains(butterfly.id))
                {
                    Singleton<PlayerManagerImpl>.instance.RemoveBoosterFromCurrentPlayer(butterfly.id, 1, false);
                    saveRequired = true;
                }
            }

            if (Singleton<BlackboardImpl>.instance.transientData.meta.useBoosterExplosive)
            {
                BoosterData explosive = Singleton<BoosterManagerImpl>.instance.GetBoosterDataByType(BoosterType.Explosive);
                if(explosive != null && !data.levelJson.levelConfig.boosters.Contains(explosive.id))
                {
                    Singleton<PlayerManagerImpl>.instance.RemoveBoosterFromCurrentPlayer(explosive.id, 1, false);
                    saveRequired = true;
                }
            }

            if (Singleton<BlackboardImpl>.instance.transientData.meta.useBoosterMoves)
            {
                BoosterData moves = Singleton<BoosterManagerImpl>.instance.GetBoosterDataByType(BoosterType.Moves);
                if(moves != null && !data.levelJson.levelConfig.boosters.Contains(moves.id))
                {
                    Singleton<PlayerManagerImpl>.instance.RemoveBoosterFromCurrentPlayer(moves.id, 1, false);
                    saveRequired = true;
                }
            }

            if (saveOnFinish && saveRequired)
            {
                Singleton<PlayerManagerImpl>.instance.SaveCurrentPlayerData(true);
            }
        }
    }
}
