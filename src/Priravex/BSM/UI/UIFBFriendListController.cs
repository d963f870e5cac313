/*
 * Builds a list of friend entries under listContent from the friends that FacebookManager returns.
 * InitControllers requests the friends and refreshes at once, so the list starts empty. The
 * success callback stores the friends and refreshes again, and the failure callback logs and
 * refreshes with whatever was stored before. Every refresh destroys the existing entries and
 * instantiates one friendPrefab per stored friend, initialised unselected.
 */
namespace Priravex.BSM.UI
{
	using System.Collections.Generic;
	using UnityEngine;
	using Priravex.Common.UI;

	/// <summary>
	/// Lists the player's Facebook friends as selectable entries, fetched on Init.
	/// </summary>
	public class UIFBFriendListController : UIController
	{
		public RectTransform listContent;
		public UIFBFriendController friendPrefab;

		protected List<FBUser> _friends;

		protected override void InitControllers ()
		{
			base.InitControllers ();

			getFriends ();
			Refresh ();
		}

		public override void Refresh ()
		{
			base.Refresh ();

			refreshList ();
		}

		/// <summary>
		/// Returns null, not an empty list, when no friend entries exist.
		/// </summary>
		public List<UIFBFriendController> GetAllFriendControllers(){
			List<UIFBFriendController> controllers = null;
			UIFBFriendController[] tempControllers = GetComponentsInChildren<UIFBFriendController> ();
			if (tempControllers != null && tempControllers.Length > 0) {
				controllers = new List<UIFBFriendController> ();
				controllers.AddRange (tempControllers);
			}
			return controllers;
		}

		public List<UIFBFriendController> GetSelectedFriendControllers(){
			List<UIFBFriendController> controllers = null;
			List<UIFBFriendController> tempControllers = GetAllFriendControllers ();
			if (tempControllers != null) {
				// Keeps the original child order; the result is an empty list, not null, when
				// entries exist but none is selected.
				controllers = tempControllers.FindAll (controller => controller.IsSelected);
			}
			return controllers;
		}

		protected void getFriends(){
			Singleton<FacebookManager>.instance.GetFriends (
				(List<FBUser> friends) => {
					_friends = friends;
					Refresh ();
				},
				() => {
					Debug.LogError ("Error retrieving friends");
					Refresh ();
				});
		}

		protected void refreshList(){
			if (listContent != null) {
				for (int i = 0; i < listContent.childCount; i++) {
					// Destroy takes effect at the end of the frame, so childCount stays constant
					// during the loop and indexing by i reaches every child.
					Destroy (listContent.GetChild (i).gameObject);
				}
			}

			if (listContent != null && friendPrefab != null && _friends != null) {
				foreach (FBUser friend in _friends) {
					UIFBFriendController friendController = Instantiate (friendPrefab);
					friendController.transform.SetParent (listContent);
					friendController.transform.localScale = Vector3.one;
					friendController.Friend = friend;
					friendController.Init (false);
				}
			}
		}
	}
}
