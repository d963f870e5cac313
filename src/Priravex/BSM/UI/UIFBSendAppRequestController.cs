/*
 * Base for controllers that send a Facebook app request to a list of friends, with subclasses
 * supplying the object id, title, description and data strings. IsReady becomes true in
 * InitControllers and drops to false while a send is in flight. It returns to true in either
 * result handler, which also raises a static success or failure event.
 */
namespace Priravex.BSM.UI
{
	using System;
	using System.Collections.Generic;
	using UnityEngine;
	using Priravex.Common.UI;

	public abstract class UIFBSendAppRequestController : UIController
	{
		/// <summary>
		/// Static, so a listener hears the result of every sender instance.
		/// </summary>
		public static event System.Action OnSendAppRequestSuccess;
		public static event System.Action OnSendAppRequestFailed;

		public bool IsReady{ get; protected set; }

		protected abstract string getObjectId();
		protected abstract string getTitle();
		protected abstract string getDescription();
		protected abstract string getData();

		protected override void InitControllers ()
		{
			base.InitControllers ();
			IsReady = true;

			Refresh ();
		}

		public override void Refresh ()
		{
			base.Refresh ();
		}

		public void SendRequests(List<FBUser> friends)
		{
			// Ignored when the list is null or empty, before InitControllers has run, or while an
			// earlier send is still waiting for its answer.
			if (friends != null && friends.Count > 0 && IsReady) {
				
				List<string> friendIds = new List<string> ();
				foreach (FBUser friend in friends) {
					// Null entries are skipped, so three friends with one null among them send two
					// ids.
					if (friend != null) {
						friendIds.Add (friend.id);
					}
				}
				string objectId = getObjectId ();
				string title = getTitle ();
				string description = getDescription ();
				string data = getData ();

				IsReady = false;

				Singleton<FacebookManager>.instance.SendAppRequests (friendIds, objectId, title, description, data, 
					() => {
						HandleSendSuccess();
					}, 
					() => {
						HandleSendError();
					});
				
				Refresh();
			}
		}

		protected void HandleSendSuccess(){
			Debug.Log ("["+GetType ().Name+"] Send Lives successfull");
			IsReady = true;
			Refresh ();

			if(OnSendAppRequestSuccess != null){
				OnSendAppRequestSuccess ();
			}
		}

		protected void HandleSendError(){
			Debug.LogError ("["+GetType ().Name+"] Send Lives failed");
			IsReady = true;
			Refresh ();

			if(OnSendAppRequestFailed != null){
				OnSendAppRequestFailed ();
			}
		}
	}

}
