namespace Priravex.BSM.UI
{
	using System.Collections.Generic;
	using UnityEngine;
	using Priravex.Common.UI;

	/// <summary>
	/// Deletes the chosen app requests on Facebook. Success is raised once every request is
	/// consumed; the first error raises failure.
	/// </summary>
	public class UIFBConsumeRequestsController : UIController
	{
		public static event System.Action OnConsumeAppRequestsSuccess;
		public static event System.Action OnConsumeAppRequestsFailed;

		public bool IsReady{ get; protected set; }

		protected List<FBRequest> _requests;
		protected int _pending;

		protected override void InitControllers ()
		{
			base.InitControllers ();

			IsReady = true;
		}

		public void SetRequests(List<FBRequest> requests){
			_requests = requests;
		}

		/// <summary>
		/// Ignored while a previous consume is running or with no requests.
		/// </summary>
		public void ConsumeRequests(){
			if (!IsReady || _requests == null || _requests.Count <= 0)
				return;

			List<string> requestIds = new List<string> ();
			foreach (FBRequest request in _requests) {
				if (request != null)
					requestIds.Add (request.id);
			}

			IsReady = false;
			_pending = requestIds.Count;
			Singleton<FacebookManager>.instance.ConsumeAppRequests (requestIds, HandleConsumeSuccess, HandleConsumeError);
		}

		protected void HandleConsumeSuccess(){
			if (IsReady)
				return;

			_pending--;
			if (_pending <= 0) {
				IsReady = true;
				if (OnConsumeAppRequestsSuccess != null) {
					OnConsumeAppRequestsSuccess ();
				}
			}
		}

		protected void HandleConsumeError(){
			if (IsReady)
				return;

			Debug.LogError ("[" + GetType ().Name + "] Consume requests failed");
			IsReady = true;
			if (OnConsumeAppRequestsFailed != null) {
				OnConsumeAppRequestsFailed ();
			}
		}
	}
}
