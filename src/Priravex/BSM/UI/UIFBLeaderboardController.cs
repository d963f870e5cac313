/*
 * Renders the users passed to SetData as one row per user under content. SetData only stores the
 * list, and the rows appear on the next Refresh. Refresh clears old rows first and builds nothing
 * while no list is set.
 */
namespace Priravex.BSM.UI
{
	using System.Collections.Generic;
	using UnityEngine;
	using Priravex.Common.UI;

	/// <summary>
	/// One leaderboard tab: a row per user, most stars first.
	/// </summary>
	public class UIFBLeaderboardController : UIController
	{
		public Transform content;
		public FriendUIController rowPrefab;

		protected List<RemoteUserData> _users;

		protected override void InitControllers ()
		{
			base.InitControllers ();

			Refresh ();
		}

		public override void Refresh ()
		{
			base.Refresh ();

			if (content == null || rowPrefab == null)
				return;

			for (int i = 0; i < content.childCount; i++) {
				Destroy (content.GetChild (i).gameObject);
			}

			if (_users == null)
				return;

			// Sorting a copy leaves the caller's list order untouched; the comparison is reversed,
			// so stars 4, 9, 7 give rows 9, 7, 4.
			List<RemoteUserData> sorted = new List<RemoteUserData> (_users);
			sorted.Sort ((x, y) => y.stars.CompareTo (x.stars));

			foreach (RemoteUserData user in sorted) {
				FriendUIController row = Instantiate (rowPrefab);
				row.transform.SetParent (content);
				row.transform.localScale = Vector3.one;
				if (row.nameText != null)
					row.nameText.text = user.id;
				if (row.scoreText != null)
					row.scoreText.text = user.stars.ToString ();
				row.Init (true);
			}
		}

		public void SetData(List<RemoteUserData> users){
			_users = users;
		}
	}
}
