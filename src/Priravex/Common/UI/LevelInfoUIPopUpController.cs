/*
 * Drives the pre-level popup. LoadControllers resolves which level to show, and InitControllers
 * fills win conditions, boosters, title, special offer and video button. PlayLevel and
 * ContinueClose only set a flag before closing; the flagged action runs inside changeVisibility
 * when the popup turns invisible, so scene changes happen after the hide rather than during the
 * button press. Store purchases refresh the booster list, and a completed video started from here
 * picks a free booster that checkBoostersSelected will not charge for.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;
using Priravex.BSM;
using TelleFen;
using DataManagerImpl = Priravex.BSM.DataManagerImpl;

namespace Priravex.Common.UI
{
	/// <summary>
	/// Pre-level popup of the main map. From the home scene, play flags a scene change and the
	/// switch to gameplay runs once the popup is hidden; from gameplay, play restarts the level and
	/// closing without playing goes back to the main menu.
	/// </summary>
	public class LevelInfoUIPopUpController : UIPopUpController
	{
		public class LevelInfoPopUpData
		{
			public string levelId;
			public LevelJson levelJson;
			public bool showSpecialOffer;
			public bool showVideo;
			public string videoId;

			public LevelInfoPopUpData( string levelId, LevelJson levelJson, bool showSpecialOffer, bool showVideo, string videoId )
			{
				this.levelId = levelId;
				this.levelJson = levelJson;
				this.showSpecialOffer = showSpecialOffer;
				this.showVideo = showVideo;
				this.videoId = videoId;
			}
		}

		public const string LEVEL_KEY = "TITLETEXT_POPUP_PRELEVEL";
		/// <summary>
		/// Build index of the home scene; any other active scene counts as gameplay.
		/// </summary>
		protected const int META_GAME_SCENE = 2;

		protected LevelInfoPopUpData _data;
		protected LevelJson _levelClone;
		/// <summary>
		/// Set by PlayLevel from the home scene; consumed by changeVisibility together with
		/// _levelClone.
		/// </summary>
		protected bool _changeScene;
		/// <summary>
		/// Set by PlayLevel during gameplay; makes the hide clean up and restart the level.
		/// </summary>
		protected bool _isRestarting;
		/// <summary>
		/// Set by ContinueClose during gameplay; makes the hide go to the main menu.
		/// </summary>
		protected bool _isChangingScene;
		protected bool _playCloseSound = true;
		/// <summary>
		/// True only between starting this popup's video and its completion event, so completions
		/// of other videos are ignored.
		/// </summary>
		protected bool playingVideo;
		/// <summary>
		/// Id of the booster won from the video; checkBoostersSelected skips charging it, and
		/// CloseActions clears it.
		/// </summary>
		protected string freeBooster;

		public WinConditionListUIController winConditionListUIController;
		public BoosterListUIController boosterListUIController;
		public BoosterInfoListUIController boosterInfoListUIController;
		public TextMeshProUGUI levelName;
		public StoreSpecialOfferProductListUIController specialOfferController;
		public Button videoButton;

		protected override void BindEvents()
		{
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
			base.PreloadActions();

			Init( _data, true );
		}

		protected override void OnEnable()
		{
			base.OnEnable();

			PlayShowSoundFx( true );
		}

		protected override void ShowActions()
		{
			base.ShowActions();

			Contexts.sharedInstance.gameState.ChangeInputState( false );
		}

		protected override void LoadControllers()
		{
			base.LoadControllers();

			if( _data == null )
			{
				// Empty defaults let a popup opened with no data still resolve a level below.
				_data = new LevelInfoPopUpData( string.Empty, null, false, false, string.Empty );
			}

			// With no level given, gameplay shows the level in play, and the home scene the
			// player's current level.
			if( string.IsNullOrEmpty( _data.levelId ) )
			{
				_data.levelId = isMetaGameScene() ? PlayerManagerImpl.instance.GetCurrentPlayerCurrentLevelId() : LevelManagerImpl.instance.GetCurrentLevelId();
			}

			if( !string.IsNullOrEmpty( _data.levelId ) && _data.levelJson == null )
			{
				// A caller-supplied levelJson is kept; only a missing one is loaded by id.
				_data.levelJson = LevelManagerImpl.instance.GetLevelJson( _data.levelId );
			}
		}

		protected override void InitControllers()
		{
			base.InitControllers();

			if( _data.levelJson != null )
			{
				if( winConditionListUIController != null )
				{
					winConditionListUIController.SetData( _data.levelJson.id, null, _data.levelJson.levelConfig.winConditions );
					winConditionListUIController.Init( true );
				}

				if( boosterListUIController != null )
				{
					boosterListUIController.SetData( false );
					boosterListUIController.Init( true );
				}

				if( boosterInfoListUIController != null )
				{
					boosterInfoListUIController.Init( true );
				}

				if( levelName != null )
				{
					levelName.text = LocalizationManagerImpl.instance.GetFormatedTextKey( LEVEL_KEY, LevelManagerImpl.instance.GetLevelName( _data.levelId ) );
				}
			}
			else if( levelName != null )
			{
				// With no level data only the raw id is shown, and the level's lists are left
				// uninitialised.
				levelName.text = _data.levelId + " (NOT FOUND) ";
			}

			if( specialOfferController != null )
			{
				specialOfferController.gameObject.SetActive( _data.showSpecialOffer );
				// Old offer children are removed before showing, so repeated openings do not stack
				// offers.
				CleanSpecialOffer();

				if( _data.showSpecialOffer )
				{
					InitSpecialOffers( SpecialOfferManagerImpl.instance.GetSpecialOffersForTypeAndPlacement( Placement.PreLevel, OfferType.CYCLE ) );
				}
			}

			if( videoButton != null )
			{
				videoButton.gameObject.SetActive( _data.showVideo );
				// The button is hidden and made non-interactable together when the data asks for
				// no video.
				videoButton.interactable = _data.showVideo;
			}
		}

		public override void Refresh()
		{
			base.Refresh();

			if( boosterListUIController != null )
				boosterListUIController.Refresh();
		}

		/// <summary>
		/// Runs the action flagged by PlayLevel or ContinueClose once the popup is hidden; each flag
		/// is cleared first so it fires only once.
		/// </summary>
		protected override void changeVisibility( bool visible )
		{
			// Only one branch runs per call, checked in this order, and only when hiding; showing
			// the popup leaves every flag set.
			if( _changeScene && !visible )
			{
				_changeScene = false;

				MetaGameManagerImpl.instance.CurrentMetaGameGameMode.GoToGameplay( _levelClone );
				_levelClone = null;
			}
			else if( _isRestarting && !visible )
			{
				_isRestarting = false;

				GameManagerImpl.instance.CurrentGameplayGameMode.gameController.Clean();
				GameManagerImpl.instance.CurrentGameplayGameMode.Restart();
			}
			else if( _isChangingScene && !visible )
			{
				_isChangingScene = false;

				GameManagerImpl.instance.CurrentGameplayGameMode.GoToMainMenu();
			}

			base.changeVisibility( visible );
		}

		public override void Close( bool clearQueue = false )
		{
			// PlayLevel clears _playCloseSound, so a close caused by playing is silent;
			// CloseActions turns it back on.
			if( _playCloseSound )
				PlayCloseSoundFx();

			base.Close( clearQueue );
		}

		protected override void CloseActions()
		{
			// Resetting IsInitialized and _data makes the next opening load and initialise from
			// fresh data.
			_data = null;
			freeBooster = string.Empty;
			_playCloseSound = true;
			IsInitialized = false;

			base.CloseActions();
		}

		protected override void BackButtonActions()
		{
			// The back button acts only when this popup is first in the pop-up queue, and then
			// behaves like closing without playing.
			if( listenBackButtonActions && PopUpManagerImpl.instance.isFirstInQueue( (int)popUpType ) )
			{
				ContinueClose();
			}
		}

		/// <summary>
		/// Takes the popup data, or a bare level id (forced and story openings pass one).
		/// </summary>
		protected override void setData( object data )
		{
			if( data is LevelInfoPopUpData )
			{
				_data = (LevelInfoPopUpData)data;
			}
			else if( data is string )
			{
				_data = new LevelInfoPopUpData( (string)data, null, false, false, string.Empty );
			}
		}

		/// <summary>
		/// Closing without playing during gameplay leaves the level for the main menu.
		/// </summary>
		public void ContinueClose( bool clearQueue = false )
		{
			if( !isMetaGameScene() )
			{
				// In the home scene this is just a close; in gameplay the game mode is told a
				// scene change is coming before the popup hides.
				GameManagerImpl.instance.CurrentGameplayGameMode.SetChangingScene();
				_isChangingScene = true;
			}

			Close( clearQueue );
		}

		public void PlayLevel()
		{
			// Without level data there is nothing to play, so the popup just closes with its close
			// sound.
			if( _data == null || _data.levelJson == null )
			{
				Close( false );
				return;
			}

			_playCloseSound = false;

			// With no lives left nothing is spent; the add-lives popup opens instead.
			if( PlayerManagerImpl.instance.GetCurrentPlayerState().lives <= 0 )
			{
				// In either scene this close sets no flag, so nothing changes scene and no level
				// restarts.
				Close( false );
				ShowAddLivesPopUp();
				return;
			}

			// Boosters are charged before either path, and only once the lives check has passed.
			checkBoostersSelected();

			if( isMetaGameScene() )
			{
				// _data is cleared on close, so gameplay receives its own copy of the level.
				_levelClone = (LevelJson)_data.levelJson.Clone();

				MetaGameManagerImpl.instance.CurrentMetaGameGameMode.SetChangingScene();
				_changeScene = true;
			}
			else
			{
				_isRestarting = true;
			}

			Close( true );
		}

		public void ShowVideoReward()
		{
			if( !string.IsNullOrEmpty( _data.videoId ) )
			{
				VideoRewardData videoReward = DataManagerImpl.instance.GetVideoRewardData( _data.videoId );
				if( videoReward != null && VideoRewardManagerImpl.instance.CanShowVideoReward( videoReward ) )
				{
					playingVideo = true;

					VideoRewardManagerImpl.instance.ShowLevelInfoVideoReward( videoReward );
				}
			}
		}

		protected bool isMetaGameScene()
		{
			return SceneManager.GetActiveScene().buildIndex == META_GAME_SCENE;
		}

		/// <summary>
		/// Takes one of each selected booster the level does not grant, except the free one won
		/// from the video, and saves once if anything was taken.
		/// </summary>
		protected void checkBoostersSelected()
		{
			bool saveData = false;
			var meta = BlackboardImpl.instance.transientData.meta;

			// Compound |= evaluates every call, so each selected booster is still checked after
			// one returns true. With Butterfly and Moves selected, two boosters are taken and one
			// save follows.
			saveData |= removeSelectedBooster( meta.useBoosterButterfly, BoosterType.Butterfly );
			saveData |= removeSelectedBooster( meta.useBoosterExplosive, BoosterType.Explosive );
			saveData |= removeSelectedBooster( meta.useBoosterMoves, BoosterType.Moves );

			if( saveData )
			{
				PlayerManagerImpl.instance.SaveCurrentPlayerData();
			}
		}

		protected bool removeSelectedBooster( bool selected, BoosterType type )
		{
			if( !selected )
				return false;

			BoosterData bd = BoosterManagerImpl.instance.GetBoosterDataByType( type );
			if( bd == null || _data.levelJson.levelConfig.boosters.Contains( bd.id ) || bd.id.Equals( freeBooster ) )
				return false;

			// One unit is removed with the last argument false; the save is done once by the
			// caller.
			PlayerManagerImpl.instance.RemoveBoosterFromCurrentPlayer( bd.id, 1, false );
			return true;
		}

		protected void ShowAddLivesPopUp()
		{
			FillLivesVideoRewardData data = VideoRewardManagerImpl.instance.GetFillLivesVideoRewardData();

			// When the fill-lives video can play, the video variant opens with that entry;
			// otherwise the plain fill-lives popup opens with no entry. Both pass this popup's
			// type along.
			if( VideoRewardManagerImpl.instance.CanShowVideoReward( data ) )
			{
				PopUpManagerImpl.instance.ShowPopUp( (int)PopUpType.FillLivesVideo, new FillLivesUIPopUpController.FillLivesUIPopUpData( data, true, popUpType ) );
			}
			else
			{
				PopUpManagerImpl.instance.ShowPopUp( (int)PopUpType.FillLives, new FillLivesUIPopUpController.FillLivesUIPopUpData( null, true, popUpType ) );
			}
		}

		protected void CleanSpecialOffer()
		{
			// DestroyImmediate removes the child at once, so index 0 always holds the next one.
			// The count is read once, so 3 children give three passes.
			for( int i = specialOfferController.gameObject.transform.childCount; i > 0; --i )
			{
				DestroyImmediate( specialOfferController.gameObject.transform.GetChild( 0 ).gameObject );
			}
		}

		/// <summary>
		/// Shows the first offer that is valid and may be shown, or hides the offer panel.
		/// </summary>
		protected void InitSpecialOffers( List<SpecialOfferData> activeSpecialOfferData )
		{
			List<SpecialOfferData> validOffers = activeSpecialOfferData != null ? SpecialOfferManagerImpl.instance.CheckValidOffers( activeSpecialOfferData ) : null;
			if( validOffers != null )
			{
				foreach( SpecialOfferData offer in validOffers )
				{
					if( SpecialOfferManagerImpl.instance.CanShowOffer( offer ) )
					{
						specialOfferController.gameObject.SetActive( true );
						specialOfferController.SetData( new List<SpecialOfferData>() { offer }, Placement.PreLevel );
						specialOfferController.Init( true );
						return;
					}
				}
			}

			specialOfferController.gameObject.SetActive( false );
		}

		protected void StoreManagerImpl_OnPurchaseCompleted( string purchase )
		{
			Refresh();
		}

		/// <summary>
		/// Only the video this popup started grants a free booster, picked at random among the
		/// player's unlocked ones.
		/// </summary>
		protected void OnVideoRewardComplete( string videoId )
		{
			// The static event may fire for any video; the id must equal this popup's videoId, and
			// playingVideo must be set.
			if( playingVideo && _data != null && !string.IsNullOrEmpty( videoId ) && videoId.Equals( _data.videoId ) )
			{
				playingVideo = false;
				// The button is disabled so the booster can be earned only once per opening.
				videoButton.interactable = false;

				List<string> availableBoosters = new List<string>();
				List<PlayerBoosterData> playerBoosters = PlayerManagerImpl.instance.GetCurrentPlayerBoosters();
				if( playerBoosters != null )
				{
					foreach( PlayerBoosterData pbd in playerBoosters )
					{
						if( pbd.isUnlocked )
							availableBoosters.Add( pbd.boosterId );
					}
				}

				if( availableBoosters.Count > 0 )
				{
					// Random.Range with int bounds excludes the maximum, so with three unlocked
					// boosters the index is 0, 1 or 2.
					freeBooster = availableBoosters[ UnityEngine.Random.Range( 0, availableBoosters.Count ) ];
					boosterListUIController.VideoSelect( freeBooster );
				}
			}
		}
	}
}
