/*
 * A general confirmation pop-up that shows a MessageData and reports the player's choice through
 * four static events. Each button sets a flag and closes with the clear-queue setting the message
 * gives for that choice. When the pop-up is hidden, changeVisibility raises the event for the
 * first flag that is set and clears it.
 */
using UnityEngine;
using TelleFen;
using Priravex.BSM;

namespace Priravex.Common.UI
{
	public class ConfirmUIPopUpController : UIPopUpController
	{
		protected MessageData _message;
		
		public ConfirmationUIController confirmationUIController;
		
		/// <summary>
		/// All four are reset in ShowActions, and changeVisibility checks them in the order
		/// confirm, accept, reject, cancel.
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
		
			base.ShowActions();

			// Init runs after base.ShowActions, so InitControllers uses the _message already
			// stored by setData.
			this.Init(true);
		}
		
		protected override void InitControllers ()
		{
			base.InitControllers();
			
			if(this._message != null)
			{	
				if(this.confirmationUIController != null)
				{
					this.confirmationUIController.SetData(this._message);
					this.confirmationUIController.Init(true);
				}
			}
		}
		
		protected override void setData (object data)
		{
			// Payloads of any other type are ignored, and the last message is kept.
			if(data != null && data is MessageData)
			{
				this._message = (MessageData)data;
			}
		}
		
		public override void Close(bool clearQueue = false)
		{
			PlayCloseSoundFx();

			base.Close(clearQueue);
		}
		
		protected override void changeVisibility (bool visible)
		{
			base.changeVisibility(visible);
			
			// Events are raised only on hide, after the close has completed.
			if(!visible)
			{
				if(this.isConfirming)
				{		
					if(OnConfirm != null){
						OnConfirm();
					}
					
					this.isConfirming = false;
				}
				else if(this.isAccepting)
				{
					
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
			// Every button reads a field of _message, so the buttons require a message to have
			// been set.
			Close(this._message.clearQueueOnConfirm);
		}
		
		public void Cancel()
		{
			this.isCancelling = true;
			Close(this._message.clearQueueOnCancel);
		}
		
		public void Accept()
		{
			this.isAccepting = true;
			Close(this._message.clearQueueOnAccept);
		}
		
		public void Reject()
		{
			this.isRejecting = true;
			Close(this._message.clearQueueOnReject);
		}
	}
}
