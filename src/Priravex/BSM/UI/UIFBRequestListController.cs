/*
 * Lists Facebook app requests as rows built from a prefab. getRequests asks the Facebook manager
 * for the requests and routes the answer to the success or error handler. The success handler
 * stores the list, and both handlers call Refresh, which rebuilds every row from _requests. The
 * Get…Controllers methods read the rows back, for example to act on the ones the player selected.
 */
namespace Priravex.BSM.UI
{
	using System.Collections.Generic;
	using UnityEngine;
	using Priravex.Common.UI;

	public class UIFBRequestListController : UIController
	{
		public RectTransform listContent;
		public UIFBRequestController requestPrefab;

		protected List<FBRequest> _requests;

		protected override void InitControllers ()
		{
			base.InitControllers ();

			Refresh ();
		}

		public override void Refresh ()
		{
			base.Refresh ();

			refreshList ();
		}

		/// <summary>
		/// Returns null, not an empty list, when no active row exists. GetComponentsInChildren
		/// without arguments skips inactive objects.
		/// </summary>
		public List<UIFBRequestController> GetAllRequestControllers(){
			List<UIFBRequestController> controllers = null;

			UIFBRequestController[] tempControllers = GetComponentsInChildren<UIFBRequestController> ();

			if (tempControllers != null && tempControllers.Length > 0) {
				controllers = new List<UIFBRequestController> ();
				controllers.AddRange (tempControllers);
			}

			return controllers;
		}

		/// <summary>
		/// Returns null when there are no rows at all, and an empty list when rows exist but none
		/// is selected.
		/// </summary>
		public List<UIFBRequestController> GetSelectedRequestControllers(){
			List<UIFBRequestController> controllers = null;
			List<UIFBRequestController> tempControllers = GetAllRequestControllers ();

			if (tempControllers != null && tempControllers.Count > 0) {
				controllers = new List<UIFBRequestController> ();
				foreach (UIFBRequestController controller in tempControllers) {
					if (controller.IsSelected) {
						controllers.Add (controller);
					}
				}
			}

			return controllers;
		}

		protected virtual void getRequests(){
			Singleton<FacebookManager> .instance.GetAppRequests (
				(List<FBRequest> requests) => {
					HandleGetAppRequestsSuccess(requests);
				},
				() => {
					HandleGetAppRequestsError();
				});
		}

		protected void refreshList(){
			//Clear List
			if (listContent != null && listContent.childCount > 0) {
				// Destroy takes effect at the end of the frame, so childCount stays the same while
				// this loop runs and every child is reached.
				for (int i = 0; i < listContent.childCount; i++) {
					Destroy (listContent.GetChild (i).gameObject);
				}
			}

			if (listContent != null && requestPrefab != null && _requests != null && _requests.Count > 0) {
				foreach (FBRequest request in _requests) {

					UIFBRequestController requestController = Instantiate (requestPrefab);
					// SetParent keeps the world transform by default, so the scale is reset to one
					// afterwards.
					requestController.transform.SetParent (listContent);
					requestController.transform.localScale = Vector3.one;
					requestController.Friend = request.user;
					requestController.Request = request;
					requestController.Init (false);
				}
			}
		}

		protected void HandleGetAppRequestsSuccess (List<FBRequest> requests)
		{
			Debug.Log ("Requests: " + requests.Count);
			_requests = requests;

			Refresh ();
		}

		/// <summary>
		/// On error the previous list is kept and the rows are rebuilt from it.
		/// </summary>
		protected void HandleGetAppRequestsError ()
		{
			Debug.LogError ("Error retrieving requests");
			Refresh ();
		}
	}

}
