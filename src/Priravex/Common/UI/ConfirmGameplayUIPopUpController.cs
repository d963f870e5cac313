/*
 * A modal confirmation pop-up for gameplay that pauses the game while it is shown. Confirm and
 * Accept behave the same way: they quit the level or restart it, depending on the isQuitting and
 * isRestarting flags of the data. Cancel and Reject only close it. Each button sets a flag. When
 * the pop-up is hidden, changeVisibility acts on the first flag that is set, raises the matching
 * static event and clears that flag. A restart records a failure, cleans the gameplay controller
 * and opens a level-info pop-up chosen by saga data, video availability and level difficulty.
 */
using UnityEngine;
using System.Collections;
using TelleFen;
using Priravex.BSM;

namespace Priravex.Common.UI
{
	public class ConfirmGameplayUIPopUpController : UIPopUpController
	{
		/// <summary>
		/// The payload setData expects. The message is shown by confirmationUIController, and the
		/// two flags route Confirm and Accept to the quit or restart path.
		/// </summary>
		public class GameplayMessagePopUpData
		{		
			public MessageData message;
			public bool isRestarting;
			public bool isQuitting;
			
			public GameplayMessagePopUpData(MessageData message, bool isRestarting, bool isQuitting)
			{
				this.message = message;
				this.isRestarting = isRestarting;
				this.isQuitting = isQuitting;
			}
		}
		
		protected GameplayMessagePopUpData _data;
		
		public ConfirmationUIController confirmationUIController;
		
		/// <summary>
		/// Only one of these flags is handled per hide, in the order confirm, accept, reject,
		/// cancel. ShowActions clears all four.
		/// </summary>
		protected bool isConfirming;
		protected bool isAccepting;
		protected bool isCancelling;
		protected bool isRejecting;
		
		//Events
		public static event System.Action OnConfirm;
		public static event System.Action OnCancel;
		public static event System.Action OnReject;
		public static event System.Action OnAccept;
		
		protected override void ShowActions ()
		{
			PlayShowSoundFx(false);
			
			this.isConfirming = false;
			this.isAccepting = false;
			this.isCancelling = false;
			this.isRejecting = false;
			
			// The pause is requested before base.ShowActions and takes effect at the end of the
			// frame through pauseCoroutine.
			this.pauseGame(true);
			
			base.ShowActions();
		}
		
		protected override void InitControllers ()
		{
			base.InitControllers();
			
			// Without data or a message the confirmation controller is not set up.
			if(this._data != null && this._data.message != null)
			{	
				if(this.confirmationUIController != null)
				{
					this.confirmationUIController.SetData(this._data.message);
					this.confirmationUIController.Init(true);
				}
			}
		}
		
		protected override void setData (object data)
		{
			// A null payload or one of any other type is ignored, and any earlier _data stays in
			// place.
			if(data != null && data is GameplayMessagePopUpData)
			{
				this._data = (GameplayMessagePopUpData)data;
			}
		}
		
		public override void Close(bool clearQueue = false)
		{
			PlayCloseSoundFx();
			
			base.Close(clearQueue);
		}
		
		protected override void CloseActions ()
		{
			// The unpause is sent at once, while the pause from ShowActions is deferred.
			this.pauseGame(false);
			
			base.CloseActions();
		}
		
		protected override void changeVisibility (bool visible)
		{
			base.changeVisibility(visible);
			
			// Outcome handling waits for the hide, so listeners are notified after the close and
			// not on the button press.
			if(!visible)
			{
				if(this.isConfirming)
				{	
					// QuitLevel runs only for the quitting path. A confirmed restart raises
					// OnConfirm without a quit.
					if (this._data.isQuitting == true)
					{
						GameManagerImpl.Instance.CurrentGameplayGameMode.QuitLevel();
					}
					
					if(OnConfirm != null){
						OnConfirm();
					}
					
					this.isConfirming = false;
				}
				else if(this.isAccepting)
				{
					if(this._data.isQuitting == true)
					{
						GameManagerImpl.Instance.CurrentGameplayGameMode.QuitLevel();
					}
					
					if(OnAccept != null){
						OnAccept();
					}
					this.isAccepting = false;
				} 
				else if(this.isRejecting)
				{
					if(OnReject != null){
						OnReject();
					}
					this.isRejecting = false;
				} 
				else if(this.isCancelling)
				{
					if(OnCancel != null){
						OnCancel();
					}
					this.isCancelling = false;
				}
			}
		}
		
		public void Confirm()
		{
			this.isConfirming = true;
			// With both data flags false, Confirm only sets isConfirming and the pop-up stays
			// open. _data must not be null here.
			if(this._data.isQuitting == true)
			{
				this.quitActions();
			}
			else if(this._data.isRestarting == true)
			{
				this.restartActions();
			}
		}
		
		public void Cancel()
		{
			this.isCancelling = true;		
			Close(false);
		}
		
		public void Accept()
		{
			this.isAccepting = true;
			// This follows the same routing as Confirm; only the flag that is set, and therefore
			// the event raised on hide, differs.
			if(this._data.isQuitting == true)
			{
				this.quitActions();
			}
			else if(this._data.isRestarting == true)
			{
				this.restartActions();
			}
		}
		
		public void Reject()
		{
			this.isRejecting = true;
			Close(false);

		}


		/// <summary>
		/// The quitting and changing-scene state is set before Close, so it is already in place
		/// when changeVisibility calls QuitLevel.
		/// </summary>
		protected void quitActions()
		{
			GameManagerImpl.Instance.CurrentGameplayGameMode.SetQuitingLevel(true);
			GameManagerImpl.Instance.CurrentGameplayGameMode.SetChangingScene();

			Close(false);
					
		}
		
		protected void restartActions()
		{ 

			if(AnalyticsManagerImpl.Instance != null) //We want to track abandons only on real game attempts
			{
				AnalyticsManagerImpl.Instance.TrackGameAbandoned();
			}

			// Marks the current level as failed for the player, with -1f and -1 for the numeric
			// arguments.
			PlayerManagerImpl.Instance.AddLevelFailedToCurrentPlayer(Contexts.sharedInstance.game.levelService.instance.GetCurrentLevelId(),-1f, -1, true, true);

			// Closing comes before the controller Clean and before the next pop-up is requested.
			Close(false);
					
			bool canShowVideo = SpecialOfferManagerImpl.Instance.canShowSpecialOffersInPlacement(Placement.PreLevel);

			RetryVideoRewardData retryRewardData = VideoRewardManagerImpl.Instance.GetRetryVideoRewardData();
			// This is false when there is no retry reward data, and the pop-up data then carries
			// string.Empty as the reward id.
			bool canShowVyV = retryRewardData != null && VideoRewardManagerImpl.Instance.CanShowVideoReward(retryRewardData);

			GameManagerImpl.Instance.CurrentGameplayGameMode.gameController.Clean();

			string sagaMapId = BlackboardImpl.Instance.transientData.gameplay.sagaLevelCompletedMap;
			string recipeId = BlackboardImpl.Instance.transientData.gameplay.sagaLevelCompletedRecipe;

			// Saga data needs both a non-empty map id and a non-empty recipe id. Otherwise the
			// non-saga branch runs.
			if(!string.IsNullOrEmpty(sagaMapId) && !string.IsNullOrEmpty(recipeId))
			{

				SagaLevelInfoUIPopUpController.LevelInfoSagaData sagadata = new SagaLevelInfoUIPopUpController.LevelInfoSagaData(LevelManagerImpl.Instance.GetCurrentLevelId(), null, sagaMapId, recipeId, true, false, canShowVideo,
				                                                                                                                  canShowVyV, retryRewardData != null ? retryRewardData.id : string.Empty);

				if(canShowVideo && canShowVyV)
				{
					PopUpManagerImpl.Instance.ShowPopUp((int)PopUpRegister.LevelInfoSagaVYP, sagadata, true, true, true);
				}
				else
				{
					PopUpManagerImpl.Instance.ShowPopUp((int)PopUpRegister.LevelInfoSaga, sagadata, true, true, true);
				}
			}
			else
			{
				LevelInfoUIPopUpController.LevelInfoPopUpData data = new LevelInfoUIPopUpController.LevelInfoPopUpData(LevelManagerImpl.Instance.GetCurrentLevelId(), null, canShowVideo,
				                                                                                                       canShowVyV, retryRewardData != null ? retryRewardData.id : string.Empty);
				
				// The VYP variants need both canShowVideo and canShowVyV. Within each case,
				// isDifficultLevel on the level id and the current map id chooses the Difficult
				// pop-up. For example, both true on a difficult level gives LevelInfoDifficultVYP,
				// and canShowVideo false on a normal level gives LevelInfo.
				if(canShowVideo && canShowVyV)
				{
					if (LevelManagerImpl.Instance.isDifficultLevel(data.levelId, MapManagerImpl.Instance.GetCurrentMapId()))
					{
						PopUpManagerImpl.Instance.ShowPopUp((int)PopUpRegister.LevelInfoDifficultVYP, data, false, false, true);
					}
					else
					{
						PopUpManagerImpl.Instance.ShowPopUp((int)PopUpRegister.LevelInfoVYP, data, false, false, true);
					}
				}
				else if (LevelManagerImpl.Instance.isDifficultLevel(data.levelId, MapManagerImpl.Instance.GetCurrentMapId()))
				{
						PopUpManagerImpl.Instance.ShowPopUp((int)PopUpRegister.LevelInfoDifficult, data, false, false, true);
				}
				else
				{
					PopUpManagerImpl.Instance.ShowPopUp((int)PopUpRegister.LevelInfo, data, false, false, true);
				}	
			}

		}
		
		/// <summary>
		/// Pausing goes through a coroutine that waits for the end of the frame, while unpausing is
		/// immediate.
		/// </summary>
		protected void pauseGame(bool pause)
		{
			if(pause)
			{
				this.StartCoroutine(this.pauseCoroutine(pause));
			}
			else
			{
				Contexts.sharedInstance.gameState.CreateGameModePauseCommand(pause);
			}
		}
		
		protected IEnumerator pauseCoroutine(bool pause)
		{
			yield return new WaitForEndOfFrame(); //Needed to change body types to dynamic
			
			Contexts.sharedInstance.gameState.CreateGameModePauseCommand(pause);
		}
	}
}
