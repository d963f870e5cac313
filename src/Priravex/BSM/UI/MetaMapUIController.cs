/*
 * Drives a popup map for one recipe. It builds one base marker per map level under the configured
 * pivots and shows the recipe's localized name and thumbnail. It also animates a progress bar from
 * the previous level's mark up to the current one. InitControllers resets the state, removes old
 * markers with clean, rebuilds them with fill, and then Refresh computes the bar targets that
 * Update moves towards each frame. When every level is completed, Update plays the completion
 * animation and, after timeReward seconds, claims the recipe's reward and closes. The play button
 * opens the level info popup for the first uncompleted level, and static events from other popups
 * gate that button or close the map.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Entitas;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;
using TMPro;

using Priravex.Common;
using Priravex.Common.UI;
using TelleFen;

namespace Priravex.BSM.UI{
	public class MetaMapUIController : UIPopUpController{
		/// <summary>
		/// Raised by CloseAndOpenRecipeBook in any scene other than build index 4; in that scene
		/// the map sets up a return to the main menu instead.
		/// </summary>
		public static event Action OnCloseMap;
		public const string REWARDID_FOR_COMPLETE = "pr_recipeCompleted";
		public const string COMPLETE_ANIM_TRIGGER = "end";

		[Header("Map Parameters")]
		public List<Transform> basePivots;
		public MetaMapBaseUIController basePrefab;

		public TextMeshProUGUI tileText;
		public ThumbnailUIController recipeImage;
		public Image progresionBar;
		public GameObject claimbutton;
		public GameObject playbutton;
		public GameObject backbutton;
		public GameObject particles;
		public GameObject confettis;

		/// <summary>
		/// Bar fill that stands for zero completed levels; setImageAndText adds a fixed 0.25 on top
		/// of it for each completed level.
		/// </summary>
		public float barInitialOffset;
		public float timeReward = 2f;
		/// <summary>
		/// Counts up in Update while isCompleted is set, and GetReward runs once it reaches
		/// timeReward.
		/// </summary>
		protected float currentTimeReward;
		/// <summary>
		/// Delay that FillBarCoroutine waits before it restarts the fill effect.
		/// </summary>
		public float timeFillBar = 2f;
		/// <summary>
		/// Fill units per second; at 1, a quarter-bar step of 0.25 takes 0.25 seconds.
		/// </summary>
		public float fillBarVelocity = 1f;

		protected MetaMapUIData _data;
		/// <summary>
		/// Markers built by fill; clean replaces this with a new list, so fill only works after
		/// clean has run.
		/// </summary>
		protected List<MetaMapBaseUIController> cachedMapBases;

		/// <summary>
		/// True while Update is animating the bar towards finalFillAmount.
		/// </summary>
		protected bool fillEffect;
		protected float currentFillAmount;
		protected float finalFillAmount;
		/// <summary>
		/// Set once the animation reaches its target; after that, setImageAndText stops recomputing
		/// and shows finalFillAmount directly.
		/// </summary>
		protected bool effectFired;
		/// <summary>
		/// Set by fill when all levels are completed; it triggers the completion effects and the
		/// reward countdown.
		/// </summary>
		protected bool isCompleted;

		/// <summary>
		/// Set by CloseAndOpenRecipeBook and consumed in changeVisibility on hide, where it sends
		/// the game mode to the main menu.
		/// </summary>
		protected bool _changeScene;
		/// <summary>
		/// Set when the level info popup's play is chosen; it freezes the play button state and
		/// lets a game mode start close the map.
		/// </summary>
		protected bool _isPlayPressed;
		/// <summary>
		/// Tracks whether the play button is enabled, and gates CloseAndOpenRecipeBook.
		/// </summary>
		protected bool _interactable;

		#region UNITY SETUP
		/// <summary>
		/// The order matters: clean creates cachedMapBases, which fill adds to, and fill sets
		/// isCompleted before Refresh computes the bar targets.
		/// </summary>
		protected override void InitControllers(){
			base.InitControllers();
			effectFired = false;
			currentFillAmount = 0f;
			currentTimeReward = 0f;
			fillEffect = false;
			currentFillAmount = 0f;
			finalFillAmount = 0f;
			effectFired = false;
			isCompleted = false;
			_interactable = true;
			clean();
			fill();
			Refresh();
			if (playbutton != null){
				playbutton.GetComponent<Button>().interactable = true;
			}
		}

		/// <summary>
		/// The fill value is written before it is advanced, so the bar shows the value from one
		/// frame behind.
		/// </summary>
		protected override void Update(){
			base.Update();
			if (gameObject.activeSelf){
				if (fillEffect){
					progresionBar.fillAmount = currentFillAmount;
					// Example: at velocity 1 and 60 fps, the fill grows by about 0.0167 per frame.
					currentFillAmount += Time.deltaTime * fillBarVelocity;
					// Once the target is reached, completion shows the animation, effects and
					// completed bases; otherwise Refresh redraws the bar at finalFillAmount,
					// because effectFired is now true.
					if (currentFillAmount >= finalFillAmount){
						effectFired = true;
						fillEffect = false;
						if (isCompleted){
							animator.SetTrigger(COMPLETE_ANIM_TRIGGER);
							if (particles != null){
								particles.SetActive(true);
							}
							if (confettis != null){
								confettis.SetActive(true);
							}
							CompleteBases();
						} else{
							Refresh();
						}
					}
				}
				// The countdown starts as soon as isCompleted is set and runs alongside the bar
				// animation, not after it.
				if (isCompleted){
					currentTimeReward += Time.deltaTime;
					if (currentTimeReward >= timeReward){
						isCompleted = false;
						currentTimeReward = 0f;
						// isCompleted was cleared just before this call, so the reward is claimed
						// only once per completion.
						GetReward();
					}
				}
			}
		}

		#endregion
		#region DATA METHODS
		protected override void BindEvents(){
			base.BindEvents();
			MetaMapBaseUIController.OnBaseSelected += MetaMapBaseUiController_OnBaseSelected;
			GameMode.OnGameModeStarted += HandleOnGameModeStarted;
			PopUpManagerImpl.OnPopUpDismissed += OnPopUpDismissed;
			PopUpManagerImpl.OnPopUpShowed += OnPopUpShowed;
			MainMenuButtonsUIController.OnButtonActive += HandleOnMainMenuButtonActive;
			SagaLevelInfoUIPopUpController.OnPlayLevelSelected += SagaLevelInfoUiPopUpControllerOnPlayLevelSelected;
		}

		/// <summary>
		/// Removes the same six handlers that BindEvents adds, and must be kept in step with it.
		/// </summary>
		protected override void UnBindEvents(){
			MetaMapBaseUIController.OnBaseSelected -= MetaMapBaseUiController_OnBaseSelected;
			GameMode.OnGameModeStarted -= HandleOnGameModeStarted;
			PopUpManagerImpl.OnPopUpDismissed -= OnPopUpDismissed;
			PopUpManagerImpl.OnPopUpShowed -= OnPopUpShowed;
			MainMenuButtonsUIController.OnButtonActive -= HandleOnMainMenuButtonActive;
			SagaLevelInfoUIPopUpController.OnPlayLevelSelected -= SagaLevelInfoUiPopUpControllerOnPlayLevelSelected;
			base.UnBindEvents();
		}

		/// <summary>
		/// Hides the particles and confetti, which only the completion branch of Update turns back
		/// on.
		/// </summary>
		public override void Refresh(){
			base.Refresh();
			setImageAndText();
			if (particles != null){
				particles.SetActive(false);
			}
			if (confettis != null){
				confettis.SetActive(false);
			}
		}

		/// <summary>
		/// Calls to Show while the map is already showing are ignored unless forceInit is set.
		/// </summary>
		public override void Show(object data, bool forceInit = false){
			if (!IsShowed || forceInit){
				base.Show(data, forceInit);
			}
		}

		protected override void ShowActions(){
			_interactable = true;
			base.ShowActions();
			// Cancels pending play-button and bar coroutines left over from an earlier showing.
			StopAllCoroutines();
			Singleton<BlackboardImpl>.instance.transientData.meta.recipeUnlockedId = string.Empty;
			// With startFilled, the bar jumps straight to its target.
			if (_data.startFilled){
				progresionBar.fillAmount = finalFillAmount;
			}
			_isPlayPressed = false;
			fillEffect = true;
			Singleton<SoundManagerImpl>.instance.PlaySound("RecipeBarFill");
		}

		private IEnumerator FillBarCoroutine(){
			yield return new WaitForSeconds(timeFillBar);
			effectFired = true;
			fillEffect = true;
		}

		/// <summary>
		/// Hiding with _changeScene set returns to the main menu before the base hides the popup.
		/// </summary>
		protected override void changeVisibility(bool visible){
			if (!visible && _changeScene){
				_changeScene = false;
				Singleton<GameManagerImpl>.instance.CurrentGameplayGameMode.GoToMainMenu();
			}
			base.changeVisibility(visible);
			// Maps that start filled skip the delayed refill and the base transitions.
			if (visible){
				if (!_data.startFilled){
					StartCoroutine(FillBarCoroutine());
					CheckTransition();
				}
			}
			// A hidden map is destroyed, so it is never shown again as the same instance.
			if (!visible){
				Destroy(gameObject);
			}
		}

		/// <summary>
		/// Marks every cached base as completed, but only when the data asks for level completion
		/// to be checked.
		/// </summary>
		protected void CompleteBases(){
			if (_data.checkLevelCompleted){
				if (cachedMapBases != null && cachedMapBases.Count > 0){
					foreach (MetaMapBaseUIController basectr in cachedMapBases){
						basectr.SetCompleted();
					}
				}
			}
		}

		protected void CheckTransition(){
			if (_data.checkLevelCompleted){
				if (cachedMapBases != null && cachedMapBases.Count > 0){
					foreach (MetaMapBaseUIController basectrl in cachedMapBases){
						basectrl.CheckTransitions();
					}
				}
			}
		}

		#endregion
		#region MAP
		/// <summary>
		/// Removes every marker under each pivot and starts an empty cache.
		/// </summary>
		protected void clean(){
			if (basePivots != null && basePivots.Count > 0){
				foreach (Transform pivot in basePivots){
					if (pivot != null){
						if (pivot.childCount > 0){
							// The child count is captured first and index 0 is destroyed each
							// time, because each immediate destroy shifts the remaining children
							// down.
							for (int i = 0, totalChildrens = pivot.childCount; i < totalChildrens; i++){
								DestroyImmediate(pivot.GetChild(0).gameObject);
							}
						}
					}
				}
			}
			if (cachedMapBases != null){
				if (cachedMapBases.Count > 0){
					cachedMapBases.Clear();
				}
			}
			cachedMapBases = new List<MetaMapBaseUIController>();
		}

		/// <summary>
		/// Needs _data and a recipe; without them nothing on screen changes.
		/// </summary>
		protected void setImageAndText(){
			if (_data != null){
				RecipeData recipeData = GetRecipeData();
				if (recipeData != null){
					if (tileText != null){
						tileText.text = Singleton<LocalizationManagerImpl>.instance.GetTextValueByKey(recipeData.name);
					}
					if (recipeImage != null && recipeData.thumbnailConfigData != null && recipeData.thumbnailConfigData.sagaThumbnail != null){
						recipeImage.SetData(recipeData.thumbnailConfigData.sagaThumbnail);
						recipeImage.Init(true);
					}
					if (progresionBar != null){
						if (!effectFired){
							float totalLevels = 0f;
							float completedLevels = 0f;
							string mapId = recipeData.mapId;
							PlayerExtraMapLevelsData mapData = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerExtraMapLevelsData(mapId);
							// Levels only count when the player has map data; otherwise both
							// counts stay 0 and the zero-level branch runs.
							if (mapData != null && mapData.levels != null && mapData.levels.Count > 0){
								// The total is the number of configured map levels, while
								// completions come from the player's saved level list.
								totalLevels = _data.mapLevels.Count;
								foreach (PlayerExtraMapLevelData levelData in mapData.levels){
									if (levelData.isCompleted){
										completedLevels++;
									}
								}
							}
							float originalBarOffset = .25f;
							// With no completions, the bar animates from 0 up to barInitialOffset.
							if (completedLevels == 0f){
								finalFillAmount = barInitialOffset;
								currentFillAmount = 0;
								progresionBar.fillAmount = currentFillAmount;
							} else{
								// Example with offset 0.1 and 4 levels: 2 completed gives a target
								// of 0.6 from a start of 0.35; all 4 completed gives a target of 1
								// from a start of 0.85.
								if (totalLevels.Equals(completedLevels)){
									finalFillAmount = 1f;
								} else{
									finalFillAmount = barInitialOffset + originalBarOffset * completedLevels;
								}
								float levelOffset = completedLevels - 1f;
								currentFillAmount = barInitialOffset + originalBarOffset * levelOffset;
								progresionBar.fillAmount = currentFillAmount;
							}
						} else{
							progresionBar.fillAmount = finalFillAmount;
						}
					}
				}
			}
		}

		/// <summary>
		/// Draws nothing unless pivots, the prefab, data and the level list all exist.
		/// </summary>
		protected void fill(){
			if (basePivots != null && basePivots.Count > 0 && basePrefab != null && _data != null && _data.mapLevels != null){
				// Becomes true after the first uncompleted level, so only that level can be
				// Available and all later uncompleted ones are Locked.
				bool nextLevelNotified = false;
				int totalCompleted = 0;
				for (int i = 0, mapCount = _data.mapLevels.Count; i < mapCount; i++){
					MapLevelData levelData = _data.mapLevels[i];
					if (levelData != null){
						bool completed = _data.playerLevels != null && _data.playerLevels.isCompleted(levelData.levelId);
						// Levels beyond the pivot count all stack under the last pivot; with 5
						// levels and 3 pivots, levels 3 and 4 share pivot 2.
						MetaMapBaseUIController mapBase = Instantiate(basePrefab, basePivots.Count > i ? basePivots[i] : basePivots[basePivots.Count - 1]);
						mapBase.transform.localScale = Vector3.one;
						// The level id is passed only when completion is checked; an empty id
						// keeps the first open level Locked and completed levels Complete.
						ContentState state = getLevelState(completed, nextLevelNotified, _data.checkLevelCompleted ? levelData.levelId : string.Empty);
						mapBase.gameObject.SetActive(true);

						mapBase.SetData(new MetaMapBaseUIController.MetaMapBaseUIData(levelData, i, state));
						mapBase.Init(true);

						cachedMapBases.Add(mapBase);

						if (completed){
							totalCompleted++;
						}
						if (!completed && !nextLevelNotified){
							nextLevelNotified = true;
						}
					}
				}

				// Null entries are skipped and never count as completed, while an empty level list
				// counts as completed, since 0 >= 0.
				bool recipeCompleted = totalCompleted >= _data.mapLevels.Count;

				if (playbutton != null){
					playbutton.SetActive(!recipeCompleted);
				}
				if (backbutton != null){
					backbutton.SetActive(!recipeCompleted);
				}

				// Completing the recipe clears the blackboard's completed-recipe entry and starts
				// the reward flow in Update.
				if (recipeCompleted){
					isCompleted = true;
					Singleton<BlackboardImpl>.instance.transientData.gameplay.sagaLevelCompletedRecipe = string.Empty;
				}
			}
		}

		/// <summary>
		/// Decides a marker's state from completion, whether an earlier level is already open, and
		/// the level ids saved in PlayerPrefs.
		/// </summary>
		protected ContentState getLevelState(bool completed, bool nextLevelNotified, string levelId){
			ContentState state = ContentState.Locked;
			// The first uncompleted level becomes Available only when it matches the saved
			// sagaLevelAvailable id; otherwise it stays Locked.
			if (!completed && !nextLevelNotified){
				string levelStateplayPrefData = PlayerPrefs.GetString("sagaLevelAvailable", null);
				state = !string.IsNullOrEmpty(levelId)
							   && !string.IsNullOrEmpty(levelStateplayPrefData)
							   && levelStateplayPrefData.Equals(levelId) ? ContentState.Available : ContentState.Locked;
			} else if (completed){
				// A completed level matching the saved sagaLevelCompleted id gets GettingComplete,
				// so its base can animate; other completed levels get Complete.
				string completedLevelId = PlayerPrefs.GetString("sagaLevelCompleted", null);
				state = !string.IsNullOrEmpty(levelId)
						&& !string.IsNullOrEmpty(completedLevelId)
						&& completedLevelId.Equals(levelId) ? ContentState.GettingComplete : ContentState.Complete;
			}
			return state;
		}

		protected void onBaseSelected(MetaMapBaseUIController.MetaMapBaseUIData data){ }

		/// <summary>
		/// Shows the combined offer-and-video level info popup only when both a pre-level special
		/// offer and a start-level video reward are available; otherwise it shows the plain one.
		/// </summary>
		protected void launchLevel(string mapId, string levelId, string recipeId){
			bool canShowSpecialOffer = Singleton<SpecialOfferManagerImpl>.instance.canShowSpecialOffersInPlacement(Placement.PreLevel);
			StartLevelVideoRewardData data = Singleton<VideoRewardManagerImpl>.instance.GetStartLevelVideoRewardData();
			bool newVideoCanShow = data != null && Singleton<VideoRewardManagerImpl>.instance.CanShowVideoReward(data);
			SagaLevelInfoUIPopUpController.LevelInfoSagaData levelInfoData = new SagaLevelInfoUIPopUpController.LevelInfoSagaData(levelId, null, mapId, recipeId,
					false, _data.checkLevelCompleted, canShowSpecialOffer, newVideoCanShow, data != null ? data.id : string.Empty);
			if (canShowSpecialOffer && newVideoCanShow){
				PopUpManagerImpl.instance.ShowPopUp(PopUpType.SagaLevelInfoOfferAndVideo, levelInfoData, false, false, true);
			} else{
				PopUpManagerImpl.instance.ShowPopUp(PopUpType.SagaLevelInfo, levelInfoData, false, false, true);
			}
		}
		#endregion
		#region FLOW ACTIONS
		public void OpenRecipe(){
			if (_data != null){
				RecipeData recipeData = GetRecipeData();
				PopUpManagerImpl.instance.ShowPopUp(PopUpType.RecipeBook, new RecipeBookUIPopUpController.RecipeBookOpenData(false, recipeData), true, true, false);
			}
		}

		/// <summary>
		/// Claims the reward first and then closes the map.
		/// </summary>
		protected void GetReward(){
			ClaimReward();
			Close(false);
		}

		protected void ClaimReward(){
			RecipeData recipeData = GetRecipeData();
			// Does nothing without a recipe that has a product id.
			if (recipeData != null && !string.IsNullOrEmpty(recipeData.productId)){
				PlayerPrefs.SetInt("LEVEL_IN_PROGRESS", 0);
				PlayerPrefs.SetString("START_LEVEL_TIME", string.Empty);
				PlayerPrefs.SetString("recipeCollected", recipeData.id);
				// Analytics are tracked even when no reward result comes back, but the popup needs
				// a result.
				MetaRewardResultData metaRewardData = Singleton<MetaRewardManagerImpl>.instance.ApplyMetaReward(MetaRewardSystem.Saga, -1, MetaRewardType.Default);
				Singleton<AnalyticsManagerImpl>.instance.TrackRewardCollected(metaRewardData, "SagaCompleted");
				if (metaRewardData != null){
					ProductContentData productContent = new ProductContentData();
					productContent.amount = 1;
					productContent.productId = recipeData.productId;
					productContent.id = recipeData.productId;
					// Adds one unit of the recipe's product to the reward's contents, so the
					// result popup lists it.
					metaRewardData.product.productContent.Add(productContent);
					PopUpManagerImpl.instance.ShowPopUp(PopUpType.RewardResult, metaRewardData, false, false, true);
				}
			}
		}

		/// <summary>
		/// Looks up the recipe id in order from the map data, the blackboard's selected recipe, and
		/// the player's recipe for this map; it logs an error and returns null when none is found.
		/// </summary>
		protected RecipeData GetRecipeData(){
			RecipeData data = null;
			string recipeId = !string.IsNullOrEmpty(_data.recipeId) ? _data.recipeId :
							  !string.IsNullOrEmpty(Singleton<BlackboardImpl>.instance.transientData.saga.selectedRecipeId) ? Singleton<BlackboardImpl>.instance.transientData.saga.selectedRecipeId : string.Empty;
			if (string.IsNullOrEmpty(recipeId)){
				PlayerRecipeData playerData = Singleton<PlayerManagerImpl>.instance.GetCurretPlayerRecipeDataByMapId(_data.playerLevels.mapId);
				if (playerData != null && !string.IsNullOrEmpty(playerData.id)){
					recipeId = playerData.id;
				}
			}
			if (!string.IsNullOrEmpty(recipeId)){
				data = Singleton<DataManagerImpl>.instance.GetRecipeData(recipeId);
			} else{
				Debug.LogError("[" + GetType().Name + "] something wrong is happening here Dear developer, Recipe CAN'T be null");
			}
			return data;
		}

		/// <summary>
		/// Launches the first uncompleted level of this map, together with the first recipe that
		/// uses the map.
		/// </summary>
		public void PlaySagaLevel(){
			string mapId = getMapId();
			string levelId = getNextLevelId(mapId);
			string recipeId = getRecipeId(mapId);
			launchLevel(mapId, levelId, recipeId);
		}

		protected string getMapId(){
			// Takes the map id from the first level, or returns null when there are no levels.
			return _data != null && _data.mapLevels != null && _data.mapLevels.Count > 0 ? _data.mapLevels[0].mapId : null;
		}

		/// <summary>
		/// Returns the first level, in list order, that the player has not completed, or null when
		/// all are completed or the player data is missing.
		/// </summary>
		protected string getNextLevelId(string mapId){
			string nextLevelId = null;
			if (_data != null){
				if (_data.mapLevels != null && _data.mapLevels.Count > 0){
					if (_data.playerLevels != null){
						foreach (MapLevelData level in _data.mapLevels){
							if (!_data.playerLevels.isCompleted(level.levelId)){
								nextLevelId = level.levelId;
								break;
							}
						}
					}
				}
			}
			return nextLevelId;
		}

		/// <summary>
		/// Ignored while the play button is disabled.
		/// </summary>
		public void CloseAndOpenRecipeBook(){
			if (_interactable){
				Close(false);
				int buildIndex = UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex;
				if (buildIndex == 4) {
					_changeScene = true;
					Singleton<GameManagerImpl>.instance.CurrentGameplayGameMode.SetChangingScene();
				} else{
					if (OnCloseMap != null){
						OnCloseMap();
					}
				}
			}
		}

		/// <summary>
		/// Returns the first recipe whose map id matches, or null.
		/// </summary>
		protected string getRecipeId(string mapId){
			string recipeId = null;
			List<RecipeData> data = Singleton<DataManagerImpl>.instance.GetRecipes();
			if (data != null && data.Count > 0){
				foreach (RecipeData recipData in data){
					if (recipData != null && !string.IsNullOrEmpty(mapId) && recipData.mapId.Equals(mapId)){
						recipeId = recipData.id;
						break;
					}
				}
			}
			return recipeId;
		}
		#endregion
		#region EVENTS
		/// <summary>
		/// Re-enables after 1.5 seconds but disables after 0.5 seconds; if play was pressed
		/// meanwhile, the button keeps its current state.
		/// </summary>
		protected IEnumerator changePlayButtonState(bool interactable){
			yield return new WaitForSeconds(interactable ? 1.5f : 0.5f);
			if (!_isPlayPressed){
				if (playbutton != null){
					playbutton.GetComponent<Button>().interactable = interactable;
				}
				_interactable = interactable;
			}
		}
		#endregion
		#region HANDLERS
		private void MetaMapBaseUiController_OnBaseSelected(MetaMapBaseUIController.MetaMapBaseUIData data){
			onBaseSelected(data);
		}

		/// <summary>
		/// The level its level info played in this scene (the next one, after a win) is set up: the map gives way to it.
		/// </summary>
		protected void HandleOnGameModeStarted(GameMode obj){
			if (_isPlayPressed){
				Close(false);
			}
		}

		private void OnPopUpShowed(UIPopUpController uiPopUpController){
			if (uiPopUpController != null){
				// Only the two level info popup types toggle the play button: disabled while one
				// is shown, and enabled again when it is dismissed.
				if (uiPopUpController.popUpType == PopUpType.SagaLevelInfo || uiPopUpController.popUpType == PopUpType.SagaLevelInfoOfferAndVideo) {
					StartCoroutine(changePlayButtonState(false));
				}
			}
		}

		private void OnPopUpDismissed(UIPopUpController uiPopUpController){
			if (uiPopUpController != null){
				if (uiPopUpController.popUpType == PopUpType.SagaLevelInfo || uiPopUpController.popUpType == PopUpType.SagaLevelInfoOfferAndVideo) {
					StartCoroutine(changePlayButtonState(true));
				}
			}
		}
		/// <summary>
		/// Any main-menu section becoming active closes a visible map.
		/// </summary>
		protected void HandleOnMainMenuButtonActive(SectionName activeSection){
			if (gameObject.activeSelf){
				Close(false);
			}
		}

		private void SagaLevelInfoUiPopUpControllerOnPlayLevelSelected(){
			_isPlayPressed = true;
		}
		#endregion
		/// <summary>
		/// The data must be a MetaMapUIData, or the cast throws.
		/// </summary>
		protected override void setData(object data){
			_data = (MetaMapUIData)data;
		}
		/// <summary>
		/// Settings for one map showing: its levels, the player's progress on them, an optional
		/// recipe id, whether to check for newly completed levels, and whether the bar starts full.
		/// </summary>
		public class MetaMapUIData{
			public List<MapLevelData> mapLevels;
			public PlayerExtraMapLevelsData playerLevels;
			public string recipeId;
      public bool checkLevelCompleted;
      public bool startFilled;
      public MetaMapUIData(List<MapLevelData> mapLevels, PlayerExtraMapLevelsData playerLevels, string recipeId, bool checkLevelCompleted, bool startFilled = false) {
        this.mapLevels = mapLevels;
        this.playerLevels = playerLevels;
        this.recipeId = recipeId;
        this.checkLevelCompleted = checkLevelCompleted;
        this.startFilled = startFilled;
			}
		}
	}
}
