/*
 * Drives the in-game HUD. It loads the current level, builds the lose-condition, win-condition,
 * score and power-up widgets from it, and slides itself in and out with Animator triggers as
 * pop-ups open and close. Static pop-up events are bound in BindEvents: OnShowed hides the HUD for
 * a fixed set of pop-up types, and OnClosed schedules a delayed return. The isShowed, isRestarted
 * and shooterShowed flags carry the state between these handlers. Game-flow entry points such as
 * Win, Lose, PartyTime and ShowContinuePopUp choose which pop-up to queue and cancel the aim tip.
 * PreloadEffects walks the Entitas tile and layer groups to gather distinct effect ids.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using Priravex.BSM;
using Priravex.BSM.UI;
using TelleFen;
using ZalvaNexLogic;
using Entitas;
using System.Linq;
using DataManagerImpl = Priravex.BSM.DataManagerImpl;
namespace Priravex.Common.UI
{
	public class HUDUIController : UIScreenController, IPowerUpActivateListener
	{
        /// <summary>
        /// CheckInOutAnimation copies either the iPhone X pair or the plain pair of these trigger
        /// names into InTrigger and OutTrigger.
        /// </summary>
        protected const string IPHONE_X_IN_TRIGGER = "iphonexin";
        protected const string IPHONE_X_OUT_TRIGGER = "iphonexout";
        protected const string IN_TRIGGER = "in";
        protected const string OUT_TRIGGER = "out";

		/// <summary>
		/// Cached in LoadControllers. InitControllers builds the level widgets only when it is
		/// non-null.
		/// </summary>
		protected LevelJson currentLevel;
		public LoseConditionUIController loseConditionUIControllerPrefab;
		/// <summary>
		/// Created from the prefab the first time InitControllers runs with a level, then reused on
		/// later inits.
		/// </summary>
		protected LoseConditionUIController loseConditionUIControllerInstance;
        public WinConditionListHUDUIController winConditionListUIController;
        public ScoreUIController scoreUIController;
		public PowerUpListUIController powerUpListUIController;
        public Button pauseButton;
        public BoostersShowUIController boostersShowUIController;
        public AimTipController aimTip;
        public Animator animator;
        /// <summary>
        /// Set by Restart. It suppresses the delayed re-show in OnClosed and stops InitControllers
        /// from resetting isShowed; InitControllers then clears it.
        /// </summary>
        protected bool isRestarted = false;
        /// <summary>
        /// True while the HUD counts as on screen. It is cleared when a hiding pop-up shows and set
        /// again by inDelayed or a normal init.
        /// </summary>
        protected bool isShowed = true;
        /// <summary>
        /// Holds the last value passed to ShowShooter while a lose-condition instance existed.
        /// inDelayed reads it so that widget is not shown twice.
        /// </summary>
        protected bool shooterShowed = false;

        public Button WinButton;
        public Button LoseButton;

        /// <summary>
        /// These hold whatever CheckInOutAnimation last set. Init and inDelayed fire InTrigger, and
        /// OnShowed fires OutTrigger.
        /// </summary>
        protected string InTrigger;
        protected string OutTrigger;

        protected override void BindEvents()
		{
            base.BindEvents();
            // The pop-up events are static, so each HUD subscribes here and must remove itself in
            // UnBindEvents, or the event keeps a reference to it.
            UIPopUpController.OnShowed += new System.Action<UIPopUpController>(UIPopUpController_OnShowed);
            UIPopUpController.OnClosed += new System.Action<UIPopUpController>(UIPopUpController_OnClosed);
        }

        protected override void UnBindEvents()
		{
            // A new delegate built from the same method and target compares equal, so these lines
            // remove the handlers added in BindEvents.
            UIPopUpController.OnShowed -= new System.Action<UIPopUpController>(UIPopUpController_OnShowed);
            UIPopUpController.OnClosed -= new System.Action<UIPopUpController>(UIPopUpController_OnClosed);
            base.UnBindEvents();
        }
        public override void Init(bool forceInit = false)
        {
            gameObject.SetActive(true);
            if (animator != null)
            {
                // Plays whichever in trigger CheckInOutAnimation last chose, before the base Init
                // runs.
                animator.SetTrigger(InTrigger);
            }
            base.Init(forceInit);
        }
        protected override void LoadControllers()
		{
			base.LoadControllers ();
            // Caches the current level for InitControllers.
            currentLevel = LevelManagerImpl.instance.GetCurrentLevelJson();
            // Creates an entity whose PowerUpActivateListener component holds this HUD, which
            // links OnPowerUpActivate to the game context.
            GameEntity gameEntity = Contexts.sharedInstance.game.CreateEntity();
			gameEntity.AddPowerUpActivateListener(this);
        }

		protected override void InitControllers()
		{
			base.InitControllers();
			// Without a level, no level widgets are set up, but the win and lose buttons below are
			// still hidden.
			if (currentLevel != null)
			{
				if (loseConditionUIControllerInstance == null && loseConditionUIControllerPrefab != null)
				{
					loseConditionUIControllerInstance = Instantiate(loseConditionUIControllerPrefab, this.transform);
				}
                if (loseConditionUIControllerInstance != null)
                {
                    // Only the first lose condition of the level is shown. Its id is resolved to a
                    // type, falling back to Moves when no data is found. For example, a first
                    // condition with amount 25 and no matching data shows 25 as Moves.
                    LoseConditionData loseConditionData = LevelManagerImpl.instance.GetLoseConditionData(currentLevel.levelConfig.loseConditions[0].id);
                    loseConditionUIControllerInstance.SetData(currentLevel.levelConfig.loseConditions[0].amount, loseConditionData != null ? loseConditionData.type : LoseConditionType.Moves);
                    loseConditionUIControllerInstance.Init(true);
                }

                if (winConditionListUIController != null)
				{
					winConditionListUIController.SetData(currentLevel.id, currentLevel, currentLevel.levelConfig.winConditions, true);
					winConditionListUIController.Init(true);
				}
                if (scoreUIController != null)
                {
                    // The score widget restarts from 0 on every init.
                    scoreUIController.SetData(0);
                    scoreUIController.Init(true);
                }
				if (powerUpListUIController != null)
				{
					// Power-up counts are read from the current player at init time.
					powerUpListUIController.SetData(PlayerManagerImpl.instance.GetCurrentPlayerPowerUps());
					powerUpListUIController.Init(true);
				}

                // the aim tip is shown for the first levels

                if (aimTip != null && ( currentLevel.id.Equals("Level_0001") || currentLevel.id.Equals("Level_0002") || currentLevel.id.Equals("Level_0003")))
				{
					// Reached only for the exact ids Level_0001, Level_0002 or Level_0003,
					// compared with case-sensitive string equality.
					aimTip.Init();
				}

                if (boostersShowUIController != null)
                {
                    boostersShowUIController.Init(true);
                }

                // A normal init marks the HUD as shown. An init after Restart leaves isShowed as
                // it was and consumes the restart flag, so OnClosed can schedule re-shows again.
                if (!isRestarted)
                {
                    isShowed = true;
                }
                else
                {
                    isRestarted = false;
                }
            }
			// Both buttons start hidden on every init, whether or not a level was found.
			if(WinButton != null) WinButton.gameObject.SetActive(false);
			if(LoseButton != null) LoseButton.gameObject.SetActive(false);
		}

		/// <summary>
		/// Refresh only redraws the existing widgets. It neither reloads the level nor recreates
		/// the lose-condition instance.
		/// </summary>
		public override void Refresh()
		{
			base.Refresh();
			if (loseConditionUIControllerInstance != null)
			{
				loseConditionUIControllerInstance.Refresh();
			}
			if (winConditionListUIController != null)
			{
				winConditionListUIController.Refresh();
			}
            if (scoreUIController != null)
            {
                scoreUIController.Refresh();
            }
            if (powerUpListUIController != null)
			{
				powerUpListUIController.Refresh();
			}
        }

        /// <summary>
        /// Collects one effect config per distinct tile id, skipping entities without a tile or
        /// without a config. For example, tiles with ids A, A, B give the configs of the first A
        /// and of B. Two ids that share one config yield it twice; PreloadEffects later skips the
        /// repeated effect ids.
        /// </summary>
        private List<TileEffectConfigData> GetUniqueTilesEffectConfig(IGroup<GameEntity> totalTiles)
        {
            List<TileEffectConfigData> result = new List<TileEffectConfigData>();
            List<string> currentTiles = new List<string>();

            foreach (GameEntity entity in totalTiles)
            {
                if (entity.hasTile && entity.tile.effectConfig != null && !currentTiles.Contains(entity.tile.id))
                {
                    currentTiles.Add(entity.tile.id);
                    result.Add(entity.tile.effectConfig);
                }
            }

            return result;
        }

        /// <summary>
        /// Collects layer effect configs, deduplicated by config id rather than by layer id, so
        /// layers sharing a config id add one entry. An entity with a TileLayerList has both its
        /// tile layers and its cell layers scanned. Only entities without a TileLayerList fall back
        /// to CellLayerList.
        /// </summary>
        private List<LayerEffectConfigData> GetUniqueLayerEffectConfigs(IGroup<GameEntity> totalLayers)
        {
            List<LayerEffectConfigData> result = new List<LayerEffectConfigData>();
            List<string> currentLayers = new List<string>();

            foreach (GameEntity entity in totalLayers)
            {
                if (entity.hasTileLayerList)
                {
                    //Check normal layers
                    if (entity.tileLayerList.tileLayers != null)
                    {
                        foreach (GameEntity layerEntity in entity.tileLayerList.tileLayers)
                        {
                            if (layerEntity != null && layerEntity.hasLayer)
                            {
                                // Layer entities carry only an id. The effect config comes from
                                // the LayerData held by the data manager, and a missing entry is
                                // skipped.
                                LayerData layerData = DataManagerImpl.instance.GetLayerData(layerEntity.layer.layerId);
                                if (layerData != null && layerData.effectConfig != null && !currentLayers.Contains(layerData.effectConfig.id))
                                {
                                    currentLayers.Add(layerData.effectConfig.id);
                                    result.Add(layerData.effectConfig);
                                }
                            }
                        }
                    }

                    //Check underlayers
                    if (entity.tileLayerList.cellLayers != null)
                    {
                        // Applies the same check to the cell layers stored on the tile's list. It
                        // shares currentLayers, so a config already seen among the tile layers is
                        // not added again.
                        foreach (GameEntity layerEntity in entity.tileLayerList.cellLayers)
                        {
                            if (layerEntity != null && layerEntity.hasLayer)
                            {
                                LayerData layerData = DataManagerImpl.instance.GetLayerData(layerEntity.layer.layerId);
                                if (layerData != null && layerData.effectConfig != null && !currentLayers.Contains(layerData.effectConfig.id))
                                {
                                    currentLayers.Add(layerData.effectConfig.id);
                                    result.Add(layerData.effectConfig);
                                }
                            }
                        }
                    }
                }
                else if (entity.hasCellLayerList)
                {
                    // Reached only when the entity has no TileLayerList.
                    if (entity.cellLayerList.cellLayers != null)
                    {
                        foreach (GameEntity layerEntity in entity.cellLayerList.cellLayers)
                        {
                            if (layerEntity != null && layerEntity.hasLayer)
                            {
                                LayerData layerData = DataManagerImpl.instance.GetLayerData(layerEntity.layer.layerId);
                                if (layerData != null && layerData.effectConfig != null && !currentLayers.Contains(layerData.effectConfig.id))
                                {
                                    currentLayers.Add(layerData.effectConfig.id);
                                    result.Add(layerData.effectConfig);
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Builds a local list of distinct effect ids in a fixed order: tile configs, layer
        /// configs, the party-time effect, then match effects. Layer configs are gathered only
        /// inside the tile branch, so a board with no Tile entities contributes neither tile nor
        /// layer effects.
        /// </summary>
        public void PreloadEffects()
        {
            List<string> preloadEffects = new List<string>();
            IGroup<GameEntity> totalTiles = Contexts.sharedInstance.game.GetGroup(GameMatcher.Tile);
            // The group holds entities with either a TileLayerList or a CellLayerList component.
            IGroup<GameEntity> totalLettersAndLayers = Contexts.sharedInstance.game.GetGroup(GameMatcher.AnyOf(GameMatcher.TileLayerList, GameMatcher.CellLayerList));

            if (totalTiles != null && totalTiles.count > 0)
            {

                List<TileEffectConfigData> totalCurrentEffectConfigs = GetUniqueTilesEffectConfig(totalTiles);

                if (totalCurrentEffectConfigs != null && totalCurrentEffectConfigs.Count > 0)
                {
                    // Seven fields are checked for each tile config. Null or empty ids are
                    // skipped, and an id already in the list is not added again.
                    foreach (TileEffectConfigData effectConfig in totalCurrentEffectConfigs)
                    {
                        if (!string.IsNullOrEmpty(effectConfig.attachEffectId) && !preloadEffects.Contains(effectConfig.attachEffectId))
                        {
                            preloadEffects.Add(effectConfig.attachEffectId);
                        }
                        if (!string.IsNullOrEmpty(effectConfig.collectEffectId) && !preloadEffects.Contains(effectConfig.collectEffectId))
                        {
                            preloadEffects.Add(effectConfig.collectEffectId);
                        }
                        if (!string.IsNullOrEmpty(effectConfig.damageEffectId) && !preloadEffects.Contains(effectConfig.damageEffectId))
                        {
                            preloadEffects.Add(effectConfig.damageEffectId);
                        }
                        if (!string.IsNullOrEmpty(effectConfig.destroyEffectId) && !preloadEffects.Contains(effectConfig.destroyEffectId))
                        {
                            preloadEffects.Add(effectConfig.destroyEffectId);
                        }
                        if (!string.IsNullOrEmpty(effectConfig.detachEffectId) && !preloadEffects.Contains(effectConfig.detachEffectId))
                        {
                            preloadEffects.Add(effectConfig.detachEffectId);
                        }
                        if (!string.IsNullOrEmpty(effectConfig.lateralCollisionId) && !preloadEffects.Contains(effectConfig.lateralCollisionId))
                        {
                            preloadEffects.Add(effectConfig.lateralCollisionId);
                        }
                        if (!string.IsNullOrEmpty(effectConfig.matchedEffectId) && !preloadEffects.Contains(effectConfig.matchedEffectId))
                        {
                            preloadEffects.Add(effectConfig.matchedEffectId);
                        }
                    }
                }

                List<LayerEffectConfigData> totalCurrentLayerEffectConfigs = GetUniqueLayerEffectConfigs(totalLettersAndLayers);

                if (totalCurrentLayerEffectConfigs != null && totalCurrentLayerEffectConfigs.Count > 0)
                {
                    foreach (LayerEffectConfigData effectConfig in totalCurrentLayerEffectConfigs)
                    {
                        if (!string.IsNullOrEmpty(effectConfig.showEffectId) && !preloadEffects.Contains(effectConfig.showEffectId))
                        {
                            preloadEffects.Add(effectConfig.showEffectId);
                        }
                        if (!string.IsNullOrEmpty(effectConfig.destroyEffectId) && !preloadEffects.Contains(effectConfig.destroyEffectId))
                        {
                            preloadEffects.Add(effectConfig.destroyEffectId);
                        }
                    }
                }
            }

            //GAME CONFIG EFFECTS
            if (!string.IsNullOrEmpty(Contexts.sharedInstance.gameState.gameConfig.data.partyTimeEffectId))
            {
                // Unlike the other ids, this one is added without a Contains check.
                preloadEffects.Add(Contexts.sharedInstance.gameState.gameConfig.data.partyTimeEffectId);
            }

            //MATCH EFFECTS
            List<MatchEffectData> matchEffects = DataManagerImpl.instance.GetMatchEffectsData();
            if(matchEffects != null && matchEffects.Count > 0)
            {
                // Sorts the returned list in place with MatchEffectData's own comparison, so the
                // ids are appended in that order.
                matchEffects.Sort();
                foreach(MatchEffectData effect in matchEffects)
                {
                    if (!preloadEffects.Contains(effect.effectId))
                    {
                        preloadEffects.Add(effect.effectId);
                    }
                }
            }
        }

        protected void Update()
        {
            // Unity reports the Android back button as KeyCode.Escape, so this also handles the
            // hardware back key.
            if ((Input.GetKeyDown(KeyCode.Escape)))
            {
                BackButtonActions();
            }
        }

        protected override void BackButtonActions()
        {

            // block the action when there is a popup
            if(PopUpManagerImpl.instance.isQueueEmpty())
            {
                // Pauses only when the pop-up queue is empty, so Escape does nothing while the
                // queue holds any pop-up.
                ShowPause();
            }
        }

        public void ShowPause()
        {
            // When nothing is attached to the shooter, nothing can be aiming, and the pause goes
            // ahead.
            GameEntity shooter = Contexts.sharedInstance.game.shooterEntity.hasAttached ? Contexts.sharedInstance.game.shooterEntity.attached.entity : null;
            if (shooter != null)
            {
                // While the player is aiming, a pause request is ignored, not deferred.
                if (!shooter.isAiming)
                {
                    Pause();
                }
            }
            else
            {
                Pause();
            }
        }

        protected void Pause()
        {
            // There is no pause during the KeyFreePowerUp phase. Otherwise the Pause pop-up is
            // queued and the aim tip is cancelled.
            if (!Contexts.sharedInstance.gameState.currentPhase.id.Equals(PhaseSchema.KeyFreePowerUp))
            {
                PopUpManagerImpl.instance.ShowPopUp(PopUpType.Pause, null, false, false, true);
                CancelAimTip();
            }
        }

        public virtual void Win()
        {
            CancelAimTip();
            // The reward lookup receives the current star count converted to int.
            AddStarsVideoRewardData addStarVideoReward = VideoRewardManagerImpl.instance.GetAddStarVideoRewardData((int)ScoreManagerImpl.instance.CurrentStars);
            bool isFirstLevel = BlackboardImpl.instance.transientData.meta.isStarEventLevel;
            
            // The star video offer is skipped on star event levels. Otherwise it replaces the
            // level-complete pop-up whenever the video reward manager allows it.
            if (VideoRewardManagerImpl.instance.CanShowVideoReward(addStarVideoReward) && !isFirstLevel)
            {
                PopUpManagerImpl.instance.ShowPopUp(PopUpType.AddStarsVideo, addStarVideoReward, true, true, true);
            }
            else
            {
                PopUpManagerImpl.instance.ShowPopUp(PopUpType.LevelComplete, null, true, true, true);
            }
        }

        /// <summary>
        /// Also hides the pause button and the power-up list; nothing in this class turns either
        /// back on.
        /// </summary>
        public void PartyTime()
        {
            PopUpManagerImpl.instance.ShowPopUp(PopUpType.PartyTime, null, true, false, false);
            CancelAimTip();

            if (pauseButton != null)
            {
                pauseButton.gameObject.SetActive(false);
            }
            if(powerUpListUIController != null)
            {
                powerUpListUIController.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Prefers the video continue pop-up, carrying its reward data, and falls back to the plain
        /// Continue pop-up when that reward cannot be shown.
        /// </summary>
        public virtual void ShowContinuePopUp()
        {
            ContinueVideoRewardData continueReward = VideoRewardManagerImpl.instance.GetContinueVideoRewardData();

            if (VideoRewardManagerImpl.instance.CanShowVideoReward(continueReward))
            {
                PopUpManagerImpl.instance.ShowPopUp(PopUpType.ContinueVideo, continueReward, true, false, true);
            }
            else
            {
                PopUpManagerImpl.instance.ShowPopUp(PopUpType.Continue, null, true, false, true);
            }
        }

        /// <summary>
        /// Hides the pause button as PartyTime does, but leaves the power-up list visible.
        /// </summary>
        public void YouDidIt()
        {
            PopUpManagerImpl.instance.ShowPopUp(PopUpType.YouDidIt, null, true, false, false);
            if (pauseButton != null)
            {
                pauseButton.gameObject.SetActive(false);
            }
            CancelAimTip();
        }

        public virtual void Lose()
        {
            PopUpManagerImpl.instance.ShowPopUp(PopUpType.LevelLose, null, true, false, true);
            CancelAimTip();
        }

        public void CleanWinCondition()
        {
            if (winConditionListUIController != null)
            {
                winConditionListUIController.Clean();
            }
        }

        public void InitWinCondition()
        {
            if (winConditionListUIController != null)
            {
                winConditionListUIController.InitializeWinConditions();
            }
        }
        /// <summary>
        /// Shows or hides the lose-condition widget. When no instance exists, nothing changes,
        /// including shooterShowed.
        /// </summary>
        public void ShowShooter(bool show)
        {
            if (loseConditionUIControllerInstance != null)
            {
                if (show)
                {
                    loseConditionUIControllerInstance.Show();
                }
                else
                {
                    loseConditionUIControllerInstance.Hide();
                }
                shooterShowed = show;
            }
        }
        /******************************************
       * 
       * COROUTINES
       * 
       * ****************************************/
        protected IEnumerator inDelayed(float delay)
        {
            // After the wait, the HUD comes back only if the pop-up queue is empty. If another
            // pop-up is still queued, isShowed stays false and the next OnClosed tries again.
            yield return new WaitForSeconds(delay);
            if (animator != null && PopUpManagerImpl.instance.isQueueEmpty())
            {
                isShowed = true;
                animator.SetTrigger(InTrigger);
                // Shows the lose-condition widget only if it was last hidden, for example after
                // Restart called ShowShooter(false).
                if (!shooterShowed)
                {
                    ShowShooter(true);
                }
            }
        }

        private IEnumerator EnableInputCoroutine(float delay)
        {
            // Turns game input back on after the delay. This coroutine is started only when the
            // Store pop-up closes.
            yield return new WaitForSeconds(delay);
            GameStateContext gameState = Contexts.sharedInstance.gameState;
            gameState.ChangeInputState(true);
        }
        public void Restart()
        {
            // Marks the restart so the next InitControllers and OnClosed treat it specially, and
            // hides the lose-condition widget until inDelayed shows it again.
            isRestarted = true;
            ShowShooter(false);
        }

        public void CancelAimTip()
        {
            if(aimTip != null)
            {
                aimTip.Cancel();
            }
        }

        public void ShowAimTip()
        {
            if (aimTip != null)
            {
                aimTip.Init();
            }
        }

        public void CheckInOutAnimation()
        {
            // Picks the trigger pair from the camera service's device check. Init, inDelayed and
            // OnShowed fire whichever pair was chosen last.
            if (Contexts.sharedInstance.game.cameraService.instance.IsIphoneXDevice())
            {
                InTrigger = IPHONE_X_IN_TRIGGER;
                OutTrigger = IPHONE_X_OUT_TRIGGER;
            }
            else
            {
                InTrigger = IN_TRIGGER;
                OutTrigger = OUT_TRIGGER;
            }
        }

		public void OnPowerUpActivate(GameEntity entity, string powerUpId)
		{
			// Any power-up activation plays the flash trigger; the entity and id are not used.
			if(animator != null)
				animator.SetTrigger("flash");
		}

        protected virtual void UIPopUpController_OnShowed(UIPopUpController uiPopUpcontroller)
        {
            // Hides the HUD only while it is shown, and only for the listed pop-up types; other
            // pop-ups appear over it. Stopping coroutines first cancels a pending inDelayed, so a
            // pop-up opened within 0.8 seconds of another closing keeps the HUD hidden.
            if (animator != null && isShowed)
            {
                if (uiPopUpcontroller.popUpType == PopUpType.Pause ||
                    uiPopUpcontroller.popUpType == PopUpType.AddPowerUp ||
                    uiPopUpcontroller.popUpType == PopUpType.AddBooster ||
                    uiPopUpcontroller.popUpType == PopUpType.NotEnoughCoins ||
                    uiPopUpcontroller.popUpType == PopUpType.ThanksForPurchase ||
                    uiPopUpcontroller.popUpType == PopUpType.Continue ||
                    uiPopUpcontroller.popUpType == PopUpType.ContinueVideo ||
                    uiPopUpcontroller.popUpType == PopUpType.Store ||
                    uiPopUpcontroller.popUpType == PopUpType.FillLives ||
                    uiPopUpcontroller.popUpType == PopUpType.FillLivesVideo ||
                    uiPopUpcontroller.popUpType == PopUpType.ConfirmationGameplay ||
                    uiPopUpcontroller.popUpType == PopUpType.EventConfirmation)
                {
                    StopAllCoroutines();
                    isShowed = false;
                    animator.SetTrigger(OutTrigger);
                }
            }
        }

        protected virtual void UIPopUpController_OnClosed(UIPopUpController uiPopUpcontroller)
        {
                // Schedules the HUD's return 0.8 seconds after a pop-up closes, unless the HUD is
                // already shown, a restart is in progress, or the closed pop-up is one of the four
                // level-info types. StopAllCoroutines keeps at most one return pending and also
                // cancels any input re-enable still pending from an earlier Store close.
                if (!isShowed && !isRestarted
                    && uiPopUpcontroller.popUpType != PopUpType.LevelInfo
                    && uiPopUpcontroller.popUpType != PopUpType.LevelInfoOfferAndVideo
                    && uiPopUpcontroller.popUpType != PopUpType.LevelInfoHardVideoAndOffer
                    && uiPopUpcontroller.popUpType != PopUpType.LevelInfoHard
                    )
                {
                    StopAllCoroutines();
                    StartCoroutine(inDelayed(0.8f));
                    // Closing the Store also re-enables game input after the same delay.
                    if (uiPopUpcontroller.popUpType == PopUpType.Store)
                    {
                        StartCoroutine(EnableInputCoroutine(0.8f));
                    }
                }
        }
    }
}
