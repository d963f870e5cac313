/*
 * Runs the pre-level popup that shows a level's goals and boosters and starts, restarts or leaves
 * the level. setData stores a LevelInfoSagaData. LoadControllers fills a missing level id with the
 * player's current level and loads its level JSON, and InitControllers then fills the win
 * conditions, booster lists, title, special offer and video button. PlayLevel only records what to
 * do in flags and closes the popup; changeVisibility carries out the recorded action once the
 * popup turns invisible. A finished video reward picks one unlocked booster as free, and
 * checkBoostersSelected then doesn't charge for it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.SceneManagement;

using TMPro;

using Priravex;
using Priravex.BSM;
using TelleFen;
using DataManagerImpl = Priravex.BSM.DataManagerImpl;

namespace Priravex.Common.UI
{
	public class SagaLevelInfoUIPopUpController : UIPopUpController
	{
		/// <summary>
		/// Inputs for one showing; isRestarting and nextLevel pick the in-gameplay path PlayLevel
		/// takes, and showVideo and videoId drive the video button.
		/// </summary>
		public class LevelInfoSagaData
		{
			public string levelId;
			public LevelJson levelJson;
			public string mapId;
			public string recipeId;
			public bool isRestarting;
			public bool nextLevel;
			public bool showSpecialOffer;
			public bool showVideo;
			public string videoId;

			public LevelInfoSagaData( string levelId, LevelJson levelJson, string mapId, string recipeId, bool isRestarting, bool nextLevel, bool showSpecialOffer, bool showVideo, string videoId )
			{
				this.levelId = levelId;
				this.levelJson = levelJson;
				this.mapId = mapId;
				this.recipeId = recipeId;
				this.isRestarting = isRestarting;
				this.nextLevel = nextLevel;
				this.showSpecialOffer = showSpecialOffer;
				this.showVideo = showVideo;
				this.videoId = videoId;
			}
		}

		/// <summary>
		/// Format key for the title when no recipe data is found; it receives the level name.
		/// </summary>
		public const string LEVEL_KEY = "TITLETEXT_POPUP_PRELEVEL";
		public const string TUTORIAL_RECIPE_ID = "Spaghetti";

		public static event Action OnPlayLevelSelected;

		protected LevelInfoSagaData _sagaData;
		protected bool _nextLevel;
		protected bool _changeScene;
		/// <summary>
		/// Copy of the level JSON taken by PlayLevel and handed to gameplay in changeVisibility.
		/// </summary>
		protected LevelJson _levelClone;
		public WinConditionListUIController winConditionListUIController;
		public BoosterListUIController boosterListUIController;
		public BoosterInfoListUIController boosterInfoListUIController;

		public TextMeshProUGUI levelName;
		public StoreSpecialOfferProductListUIController specialOfferController;

		public Button videoButton;
		protected bool playingVideo;
		/// <summary>
		/// Id of the booster granted by a video reward during this showing; cleared in
		/// CloseActions.
		/// </summary>
		protected string freeBooster;

		protected bool _isRestarting;
		protected bool _isChangingScene;
		/// <summary>
		/// PlayLevel sets this false so leaving to play skips the close sound.
		/// </summary>
		protected bool _playCloseSound = true;

		protected override void BindEvents()
		{
			// Purchases redraw the booster list and video completions may grant a free booster;
			// both handlers are removed in UnBindEvents so the static events stop holding this
			// popup.
			StoreManagerImpl.OnPurchaseCompleted += StoreManagerImpl_OnPurchaseCompleted;
			VideoRewardManagerImpl.OnVideoRewardComplete += OnVideoRewardComplete;			
		}

		protected override void UnBindEvents()
		{
			StoreManagerImpl.OnPurchaseCompleted -= StoreManagerImpl_OnPurchaseCompleted;
			VideoRewardManagerImpl.OnVideoRewardComplete -= OnVideoRewardComplete;
		}

		protected override void PreloadActions()
		{
			if( this.animator != null )
			{
				this.animator.enabled = true;
				this.animator.enabled = false;
			}

			this.Init( this._sagaData, true );
		}

		protected override void OnEnable()
		{
			base.OnEnable();

			PlayShowSoundFx( true );
		}

		protected override void ShowActions ()
		{
			base.ShowActions ();
			
			// Passes false to the shared game state's ChangeInputState when the popup shows.
			Contexts.sharedInstance.gameState.ChangeInputState(false);
		}
			
		protected override void LoadControllers()
		{
			// Falls back to the first Animator among the children, inactive ones included, and
			// mutes its warnings.
			if( this.animator == null )
				this.animator = this.GetComponentInChildren<Animator>( true );
			if( this.animator != null )
				this.animator.logWarnings = false;

			// Without data from setData, an all-empty LevelInfoSagaData is made so the steps below
			// and InitControllers can read it; its empty level id then resolves to the player's
			// current level.
			if( this._sagaData == null )
			{
				this._sagaData = new LevelInfoSagaData( string.Empty, null, string.Empty, string.Empty, false, false, false, false, string.Empty );
			}

			if( this._sagaData != null )
			{
				if( string.IsNullOrEmpty( this._sagaData.levelId ) )
				{
					this._sagaData.levelId = PlayerManagerImpl.instance.GetCurrentPlayerCurrentLevelId();
				}

				if( !string.IsNullOrEmpty( this._sagaData.levelId ) )
				{
					// Without a level id, levelJson keeps its value, and a null one makes
					// InitControllers show the NOT FOUND title.
					this._sagaData.levelJson = LevelManagerImpl.instance.GetLevelJson( this._sagaData.levelId );
				}
			}
		}

		protected override void InitControllers()
		{
			base.InitControllers ();

			if( this._sagaData.levelJson != null )
			{
				if( this.winConditionListUIController != null )
				{
					this.winConditionListUIController.SetData( this._sagaData.levelJson.id, null, this._sagaData.levelJson.levelConfig.winConditions );
					this.winConditionListUIController.Init( true );
				}

				if( this.boosterListUIController != null )
				{
					this.boosterListUIController.SetData( this.canShowFreeBooster() );
					this.boosterListUIController.Init( true );
				}

				if( this.boosterInfoListUIController != null )
				{
					this.boosterInfoListUIController.Init( true );
				}

				if( this.levelName != null )
				{
					RecipeData recipeData = RecipeManagerImpl.instance.GetRecipeData( this._sagaData.recipeId );
					if( recipeData != null )
					{
						// The title is the localized recipe name, a space and the level name;
						// without recipe data the LEVEL_KEY format is used instead.
						this.levelName.text = LocalizationManagerImpl.instance.GetTextValueByKey( recipeData.name ) + ' ' + LevelManagerImpl.instance.GetLevelName( this._sagaData.levelId );
					}
					else
					{
						this.levelName.text = LocalizationManagerImpl.instance.GetFormatedTextKey( LEVEL_KEY, LevelManagerImpl.instance.GetLevelName( this._sagaData.levelId ) );
					}
				}
			}
			else if( this.levelName != null )
			{
				// A level with no JSON shows its raw id with a NOT FOUND tag.
				this.levelName.text = this._sagaData.levelId + " (NOT FOUND) " ;
			}

			if( specialOfferController != null )
			{
				this.specialOfferController.gameObject.SetActive( this._sagaData.showSpecialOffer );
				// Old offer children are removed before new ones are built, so offers from an
				// earlier showing don't stack.
				CleanSpecialOffer();

				if( this._sagaData.showSpecialOffer )
				{
					// Only cycle offers for the pre-level placement are requested.
					List<SpecialOfferData> activeSpecialOfferData =	SpecialOfferManagerImpl.instance.GetSpecialOffersForTypeAndPlacement( Placement.PreLevel, OfferType.CYCLE );
				
					InitSpecialOffers( activeSpecialOfferData );
				}
			}

			if( this.videoButton != null )
			{
				// The button is both hidden and disabled when the data has no video to show.
				this.videoButton.gameObject.SetActive( this._sagaData.showVideo );
				this.videoButton.interactable = this._sagaData.showVideo;
			}
		}

		public override void Refresh()
		{
			base.Refresh();

			if( this.boosterListUIController != null )
				this.boosterListUIController.Refresh();
		}

		/// <summary>
		/// Carries out the action that PlayLevel or ContinueClose recorded, once the popup is being
		/// hidden. The branches form one chain, so at most one runs per hide, in the order next
		/// level, restart, scene change, main menu; each flag is cleared before its action.
		/// </summary>
		protected override void changeVisibility(bool visible)
		{
			if( this._nextLevel && !visible )
			{
				this._nextLevel = false;

				// As a win's next level in the event mode: the level that was played is cleaned up
				// first; the level clone taken in PlayLevel is the one to play, from a score of 0.
				GameManagerImpl.instance.CurrentGameplayGameMode.gameController.Clean();
				LevelManagerImpl.instance.SetCurrentLevelJson( this._levelClone );
				ScoreManagerImpl.instance.Restart();
				GameManagerImpl.instance.CurrentGameplayGameMode.NextLevel();
			}
			else if( this._isRestarting && !visible )
			{
				this._isRestarting = false;

				GameManagerImpl.instance.CurrentGameplayGameMode.Restart();
			}
			else if( this._changeScene && !visible )
			{
				this._changeScene = false;

				MetaGameManagerImpl.instance.CurrentMetaGameGameMode.GoToSagaGameplay( this._levelClone );
			}
			else if(this._isChangingScene && !visible)
			{
				this._isChangingScene = false;

				GameManagerImpl.instance.CurrentGameplayGameMode.GoToMainMenu();
			}

			// The clone is dropped on any visibility change once it has an id, so the scene-change
			// branch above must use it within this same call.
			if( this._levelClone != null && !string.IsNullOrEmpty( this._levelClone.id ) )
			{
				this._levelClone = null;
			}

			base.changeVisibility( visible );
		}

		public override void Close(bool clearQueue = false)
		{
			if( this._playCloseSound )
				PlayCloseSoundFx( );
			
			base.Close( clearQueue );
		}

		protected override void CloseActions()
		{
			// Marks the popup uninitialized and forgets the video-granted booster so neither
			// carries into the next showing.
			this.IsInitialized = false;
			this.freeBooster = null;

			base.CloseActions();
		}

		protected override void BackButtonActions()
		{
			// Acts only when back handling is on and this popup is first in the popup queue, and
			// goes through ContinueClose so a restart flow still leads to the main menu.
			if (listenBackButtonActions && PopUpManagerImpl.instance.isFirstInQueue((int)popUpType))
			{
				this.ContinueClose();
			}
		}

		protected override void setData( object data )
		{
			// Null data keeps the previous LevelInfoSagaData; an object of another type makes the
			// cast throw.
			if( data != null )
			{
				this._sagaData = ( LevelInfoSagaData )data;
			}
		}

		/// <summary>
		/// Closing without playing: when the popup was opened for a restart, the game mode is
		/// marked as changing scene and the hide then goes to the main menu through
		/// changeVisibility.
		/// </summary>
		public void ContinueClose( bool clearQueue = false )
		{
			if(_sagaData.isRestarting)
			{
				GameManagerImpl.instance.CurrentGameplayGameMode.SetChangingScene();
				_isChangingScene = true;
			}
			
			this.Close( clearQueue );
		}

		/// <summary>
		/// Needs level JSON and at least one life; otherwise it just closes, and with no lives it
		/// also opens a lives popup.
		/// </summary>
		public void PlayLevel()
		{
			if( this._sagaData.levelJson != null )
			{
				this._playCloseSound = false;

				bool canPlay = PlayerManagerImpl.instance.GetCurrentPlayerState().lives > 0;

				if( canPlay )
				{
					// Selected boosters are charged before the level starts.
					checkBoostersSelected();

					// Gameplay receives this clone, not the JSON held in _sagaData.
					this._levelClone = ( LevelJson )this._sagaData.levelJson.Clone();		

					BlackboardImpl.instance.transientData.saga.selectedMapId = this._sagaData.mapId;
					BlackboardImpl.instance.transientData.saga.selectedRecipeId = this._sagaData.recipeId;

					// From level selection the level starts through a scene change; anywhere else
					// the popup sits over a running level and restarts or advances it.
					if( SceneManager.GetActiveScene().buildIndex == (int)SceneIndex.LEVELSELECTION )
					{
						// change scene to gameplay: play zone sound as we are not waiting for the zone to load up.
						MapPlaceData mapPlaceData = MapManagerImpl.instance.GetMapLevelPlace( this._sagaData.mapId, this._sagaData.levelId );
						if( mapPlaceData != null )
						{
							PlaceData placeData = DataManagerImpl.instance.GetPlaceData( mapPlaceData.placeId );
							if( placeData != null )
							{
								SoundManagerImpl.instance.PlaySound( placeData.zoneTrigger );
							}
						}

						// change from meta to playing level: change scene
						MetaGameManagerImpl.instance.CurrentMetaGameGameMode.SetChangingScene();
						
						// The scene change itself waits for changeVisibility, which reads this
						// flag when the popup hides.
						this._changeScene = true;
						this.Close( true );
					}
					else
					{
						// pause/resume button: Back to level, retry level
						this._isRestarting = this._sagaData.isRestarting;
						this._nextLevel = this._sagaData.nextLevel;
					
						// Listeners hear of the choice before the popup closes and
						// changeVisibility acts on the copied flags.
						if( OnPlayLevelSelected != null )
							OnPlayLevelSelected();

						this.Close( false );
					}
				}
				else
				{
					this.Close( false );
					this.ShowAddLivesPopUp();
				}
			}
			else
			{
				this.Close( false );
			}
		}

		protected void CleanSpecialOffer()
		{
			if( this.specialOfferController != null )
			{
				// Always destroys child 0, once per child counted at the start; DestroyImmediate
				// detaches it at once, so the next child moves to index 0.
				for (int i = specialOfferController.gameObject.transform.childCount; i > 0; --i)
				{
					DestroyImmediate( this.specialOfferController.gameObject.transform.GetChild(0).gameObject );
				}
			}
		}

		/// <summary>
		/// For each of the three booster types the blackboard marks as used, one unit is taken from
		/// the player unless the level's own config lists that booster or it is the video-granted
		/// free one. Player data is saved once at the end, and only when something was removed and
		/// saveOnFinish is true. Example: Butterfly and Moves are marked and Moves is free, so only
		/// Butterfly is removed, followed by one save.
		/// </summary>
		protected void checkBoostersSelected( bool saveOnFinish = true )
		{
			bool saveData = false;

			if (BlackboardImpl.instance.transientData.meta.useBoosterButterfly)
			{
				BoosterData bd = BoosterManagerImpl.instance.GetBoosterDataByType(BoosterType.Butterfly);
				if (bd != null)
				{
					if (!this._sagaData.levelJson.levelConfig.boosters.Contains(bd.id))
					{
						if (string.IsNullOrEmpty(this.freeBooster) || !this.freeBooster.Equals(bd.id))
						{
							PlayerManagerImpl.instance.RemoveBoosterFromCurrentPlayer(bd.id, 1, false);
							saveData = true;
						}
					}
				}
			}

			if (BlackboardImpl.instance.transientData.meta.useBoosterExplosive)
			{
				BoosterData bd = BoosterManagerImpl.instance.GetBoosterDataByType(BoosterType.Explosive);
				if (bd != null)
				{
					if (!this._sagaData.levelJson.levelConfig.boosters.Contains(bd.id))
					{

						if (string.IsNullOrEmpty(this.freeBooster) || !this.freeBooster.Equals(bd.id))
						{
							PlayerManagerImpl.instance.RemoveBoosterFromCurrentPlayer(bd.id, 1, false);
							saveData = true;
						}
					}
				}
			}

			if (BlackboardImpl.instance.transientData.meta.useBoosterMoves)
			{
				BoosterData bd = BoosterManagerImpl.instance.GetBoosterDataByType(BoosterType.Moves);
				if (bd != null)
				{
					if (!this._sagaData.levelJson.levelConfig.boosters.Contains(bd.id))
					{

						if (string.IsNullOrEmpty(this.freeBooster) || !this.freeBooster.Equals(bd.id))
						{
							PlayerManagerImpl.instance.RemoveBoosterFromCurrentPlayer(bd.id, 1, false);
							saveData = true;
						}
					}
				}
			}
            
			if (saveOnFinish && saveData)
			{
				PlayerManagerImpl.instance.SaveCurrentPlayerData();
			}
		}	

		protected void ShowAddLivesPopUp()
		{
			// With a showable fill-lives video, the ADD_LIVES popup gets that data; otherwise
			// REMOVELIVES opens with no video data. Both receive this popup's type.
			FillLivesVideoRewardData data = VideoRewardManagerImpl.instance.GetFillLivesVideoRewardData();

			if( VideoRewardManagerImpl.instance.CanShowVideoReward( data ) )
			{
				PopUpManagerImpl.instance.ShowPopUp( (int)PopUpTypeE.ADD_LIVES, new FillLivesUIPopUpController.FillLivesUIPopUpData( data, true, popUpType ) );
			}
			else
			{
				PopUpManagerImpl.instance.ShowPopUp( (int)PopUpTypeE.REMOVELIVES, new FillLivesUIPopUpController.FillLivesUIPopUpData( null, true, popUpType ) );
			}
		}

		/// <summary>
		/// Shows at most one offer: the first valid offer that CanShowOffer accepts goes to the
		/// controller, the player's cycle offers are reset, and the loop stops. A null or empty
		/// list hides the controller.
		/// </summary>
		private void InitSpecialOffers( List<SpecialOfferData> activeSpecialOfferData )
		{
			if( this.specialOfferController != null )
			{
				if( activeSpecialOfferData != null )
				{
					List<SpecialOfferData> validSpecialOffers = SpecialOfferManagerImpl.instance.CheckValidOffers( activeSpecialOfferData );
					if( validSpecialOffers != null && validSpecialOffers.Count > 0 )
					{
						foreach( SpecialOfferData specialOfferData in validSpecialOffers )
						{
							if( SpecialOfferManagerImpl.instance.CanShowOffer( specialOfferData ) )
							{
								List<SpecialOfferData> offers = new List<SpecialOfferData>();
								offers.Add( specialOfferData );

								this.specialOfferController.gameObject.SetActive( true );
								this.specialOfferController.SetData( offers, Placement.PreLevel );
								this.specialOfferController.Init( true );

								PlayerManagerImpl.instance.ResetCycleSpecialOffers( PlayerManagerImpl.instance.currentPlayerId , false );

								break;
							}
						}
					}
					else
					{
						this.specialOfferController.gameObject.SetActive( false );
					}
				}
				else
				{
					this.specialOfferController.gameObject.SetActive( false );
				}
			}
		}

		protected bool canShowFreeBooster()
		{
			bool showFreeBooster = false;

			return showFreeBooster;
		}

		public void ShowVideoReward()
		{
			if( !string.IsNullOrEmpty( this._sagaData.videoId ) )
			{
				VideoRewardData videoReward = DataManagerImpl.instance.GetVideoRewardData( this._sagaData.videoId );
				if( videoReward != null && VideoRewardManagerImpl.instance.CanShowVideoReward( videoReward ) )
				{
					// Marks that this popup started the video, so only its own completion grants a
					// booster.
					this.playingVideo = true;

					VideoRewardManagerImpl.instance.ShowLevelInfoVideoReward( videoReward );
				}
			}
		}

		/// <summary>
		/// Any completed purchase redraws the booster list.
		/// </summary>
		protected void StoreManagerImpl_OnPurchaseCompleted (string purchase)
		{
			this.Refresh();
		}

		protected void OnVideoRewardComplete(string videoId)
		{
			// Ignores other video ids and completions this popup didn't start.
			if( !string.IsNullOrEmpty( videoId ) && videoId.Equals( this._sagaData.videoId ) && this.playingVideo )
			{

				this.playingVideo = false;

				this.videoButton.interactable = false;

				//select random free booster
				List<string> availablesBoosters = new List<string> ();
				List<PlayerBoosterData> pbdls = PlayerManagerImpl.instance.GetCurrentPlayerBoosters();
				if (pbdls != null && pbdls.Count > 0)
				{
					foreach (PlayerBoosterData pbd in pbdls)
					{
						if (pbd.isUnlocked)
							availablesBoosters.Add( pbd.boosterId );
					}
				}

				if( availablesBoosters != null && availablesBoosters.Count > 0 )
				{
					// Range with int arguments excludes the upper bound, so with 3 unlocked
					// boosters it draws 0, 1 or 2.
					int index = UnityEngine.Random.Range( 0, availablesBoosters.Count );
					this.freeBooster = availablesBoosters[ index ];

					this.boosterListUIController.VideoSelect( this.freeBooster );
				}
			}
		}
	}
}
