/*
 * A modal confirmation pop-up for gameplay events that pauses the game while it is open. The
 * player's button sets one of four flags and starts a close. When the pop-up is later hidden,
 * changeVisibility reads that flag, runs any level quit, raises the matching static event and
 * clears the flag. Confirm always quits the level. Accept either quits or restarts, depending on
 * the data passed to setData. A restart records the attempt as failed and opens a level-info
 * pop-up whose type depends on saga data and on whether video offers are available.
 */
using UnityEngine;
using System.Collections;
using TelleFen;
using Priravex.BSM;

namespace Priravex.Common.UI
{
	public class ConfirmEventUIPopUpController : UIPopUpController
	{
		/// <summary>
		/// The payload setData expects. The message is shown by confirmationUIController, and the
		/// two flags choose what Accept does.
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
		/// Only one of these flags is acted on per hide, checked in the order confirm, accept,
		/// reject, cancel. ShowActions resets all four to false.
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
			
			// Pausing is requested before base.ShowActions, but pauseGame applies it only at the
			// end of the frame.
			this.pauseGame(true);
			
			base.ShowActions();
		}
		
		protected override void InitControllers ()
		{
			base.InitControllers();
			
			// Without data or a message the confirmation controller is left as it was.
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
			// Data of any other type is ignored, and the previous _data is kept.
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
		
		/// <summary>
		/// The game is unpaused right away, with no frame delay.
		/// </summary>
		protected override void CloseActions ()
		{
			this.pauseGame(false);
			
			base.CloseActions();
		}
		
		protected override void changeVisibility (bool visible)
		{
			base.changeVisibility(visible);
			
			// Outcome actions run only on hide, so listeners are told after the close has finished
			// and not when the button was pressed.
			if(!visible)
			{
				if(this.isConfirming)
				{	
					// QuitLevel runs after quitActions has already set the quitting and
					// changing-scene state.
					GameManagerImpl.Instance.CurrentGameplayGameMode.QuitLevel();
					if(OnConfirm != null){
						OnConfirm();
					}
					
					this.isConfirming = false;
				}
				else if(this.isAccepting)
				{
					// _data must be set here; Accept reads it as well.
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
			// The flag must be set before quitActions closes the pop-up, because the hide handler
			// reads it.
			this.isConfirming = true;
			this.quitActions();
		}
		
		public void Cancel()
		{
			this.isCancelling = true;		
			Close(false);
		}
		
		public void Accept()
		{
			this.isAccepting = true;
			// If neither isQuitting nor isRestarting is true, only the flag is set and the pop-up
			// does not close.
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
		/// Marks the level as quitting and the scene as changing before Close, so the state is in
		/// place when changeVisibility calls QuitLevel.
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

			// Records a failed attempt on the current level, passing -1f and -1 for the two
			// numeric arguments.
			PlayerManagerImpl.Instance.AddLevelFailedToCurrentPlayer(Contexts.sharedInstance.game.levelService.instance.GetCurrentLevelId(),-1f, -1, true, true);

			// The pop-up is closed before the gameplay controller is cleaned and the next pop-up
			// is shown.
			Close(false);
					
			bool canShowVideo = SpecialOfferManagerImpl.Instance.canShowSpecialOffersInPlacement(Placement.PreLevel);

			RetryVideoRewardData retryRewardData = VideoRewardManagerImpl.Instance.GetRetryVideoRewardData();
			// canShowVyV needs retry reward data to exist and to pass CanShowVideoReward. With
			// null data it is false, and the reward id passed on below becomes an empty string.
			bool canShowVyV = retryRewardData != null && VideoRewardManagerImpl.Instance.CanShowVideoReward(retryRewardData);

			GameManagerImpl.Instance.CurrentGameplayGameMode.gameController.Clean();

			string sagaMapId = BlackboardImpl.Instance.transientData.gameplay.sagaLevelCompletedMap;
			string recipeId = BlackboardImpl.Instance.transientData.gameplay.sagaLevelCompletedRecipe;

			// The saga pop-up is used only when both the map id and the recipe id are non-empty.
			// Otherwise the plain level-info pop-up is used.
			if(!string.IsNullOrEmpty(sagaMapId) && !string.IsNullOrEmpty(recipeId))
			{

				SagaLevelInfoUIPopUpController.LevelInfoSagaData sagadata = new SagaLevelInfoUIPopUpController.LevelInfoSagaData(LevelManagerImpl.Instance.GetCurrentLevelId(), null, sagaMapId, recipeId, true, false, canShowVideo,
				                                                                                                                  canShowVyV, retryRewardData != null ? retryRewardData.id : string.Empty);

				// The VYP variant is shown only when both canShowVideo and canShowVyV are true.
				// For example, true and false selects LevelInfoSaga.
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
				
				if(canShowVideo && canShowVyV)
				{

					PopUpManagerImpl.Instance.ShowPopUp((int)PopUpRegister.LevelInfoVYP, data, false, false, true);
				}
				else
				{
					PopUpManagerImpl.Instance.ShowPopUp((int)PopUpRegister.LevelInfo, data, false, false, true);
				}	
			}

		}
		
		/// <summary>
		/// A pause is deferred by a coroutine, while an unpause is sent at once. So a close in the
		/// same frame as a show sends the unpause before the deferred pause.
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
