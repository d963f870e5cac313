/*
 * Drives a leaderboard screen with one tab per configured category, filled from two remote user
 * lists. LoadData clears all state and, when the Facebook manager reports a login, gathers the
 * local user and their friends. It then asks the remote database for those ids and calls
 * FetchAllUsers with 100. The four database event handlers each store a list and set its flag, and
 * only when both flags are set does hasFinishedLoading turn true and Refresh fill the
 * leaderboards. Refresh also chooses which of the not-logged-in, loading, no-categories and tab
 * containers are visible.
 */
namespace Priravex.BSM.UI
{
	using System.Collections.Generic;
	using UnityEngine;
	using TMPro;

	public class UIFBLeaderboardScreenController : Priravex.Common.UI.UIScreenController
	{
		/// <summary>
		/// Inspector settings for one tab. categoryName is both the tab title and the key compared
		/// with _selectedCategory. isGlobalTab makes the leaderboard show _allUsers instead of
		/// _friendUsers.
		/// </summary>
		[System.Serializable]
		public class UIFBLeaderboardCategoryConfig
		{
			public string categoryName;
			public Transform tabContainer;
			public Transform contentContainer;
			public TextMeshProUGUI tabTitle;
			public UIFBLeaderboardController leaderboard;
			public bool isGlobalTab;
		}

		[Header("Leaderboard Parameters")]
		public List<UIFBLeaderboardCategoryConfig> categories;

		public Transform loadingContainer;
		public Transform noCategoriesContainer;
		public Transform notLoggedInContainer;

		public Transform tabContainer;

		public UILoginButtonController loginButtonController;

		/// <summary>
		/// Set by the OnUsersFetch and OnUsersListFetch handlers respectively, on success or
		/// failure. Both must be true before the screen leaves its loading state.
		/// </summary>
		protected bool isDataLoaded;
		protected bool isFriendListLoaded;
		/// <summary>
		/// Set when either fetch fails. Refresh then shows the not-logged-in container just as it
		/// does when no Facebook session exists.
		/// </summary>
		protected bool _loginFailed;

		protected List<RemoteUserData> _allUsers;
		protected List<FBUser> _fbFriends;
		protected List<RemoteUserData> _friendUsers;

		/// <summary>
		/// Name of the category Refresh shows. InitControllers sets it to the first category's
		/// name.
		/// </summary>
		protected string _selectedCategory = string.Empty;

		protected override void BindEvents()
		{
			base.BindEvents();

			// Every answer from the remote database arrives through these four events, and the
			// loading flags are set nowhere else after a fetch is issued.
			IRemoteDBController.OnUsersFetchSuccess += HandleUsersFetchSuccess;
			IRemoteDBController.OnUsersFetchFailed += HandleUsersFetchFailed;
			IRemoteDBController.OnUsersListFetchSuccess += HandleUsersListFetchSuccess;
			IRemoteDBController.OnUsersListFetchFailed += HandleUsersListFetchFailed;
			
		}

		protected override void UnBindEvents()
		{
			IRemoteDBController.OnUsersFetchSuccess -= HandleUsersFetchSuccess;
			IRemoteDBController.OnUsersFetchFailed -= HandleUsersFetchFailed;
			IRemoteDBController.OnUsersListFetchSuccess -= HandleUsersListFetchSuccess;
			IRemoteDBController.OnUsersListFetchFailed -= HandleUsersListFetchFailed;

			base.UnBindEvents();
		}

		public override void Show ()
		{
			base.Show ();

			// An initialized screen passes true when either list is null or empty, for example
			// after a failed fetch left _friendUsers null. A first show passes false.
			if (IsInitialized) {
				bool refreshData = _allUsers == null || _allUsers.Count <= 0 || _friendUsers == null || _friendUsers.Count <= 0;
				Init (refreshData);
			} else {
				Init (false);
			}
		}

		protected override void LoadData ()
		{
			base.LoadData ();

			// Reset so that hasFinishedLoading stays false, and the loading container stays
			// visible, until both fetches answer again.
			isDataLoaded = false;
			isFriendListLoaded = false;
			_loginFailed = false;

			_fbFriends = null;
			_allUsers = null;
			_friendUsers = null;

			// When not logged in, nothing is requested and both flags stay false. Refresh then
			// shows the not-logged-in container.
			if (Singleton<FacebookManager>.instance.IsLoggedIn) {
				Singleton<FacebookManager>.instance.GetFriends (
					(List<FBUser> friends) => {

						// The list starts with the local user, so a player with 3 friends yields 4
						// ids and appears among their own friends.
						_fbFriends = new List<FBUser> ();
						if(Singleton<FacebookManager>.instance.LocalUser != null){
							_fbFriends.Add(Singleton<FacebookManager>.instance.LocalUser);
						} 

						if (friends != null && friends.Count > 0) {
							_fbFriends.AddRange (friends);
						}

						List<string> friendIds = new List<string> ();
						foreach (FBUser user in _fbFriends) {
							friendIds.Add (user.id);
						}

						_loginFailed = false;


						// With no ids nothing is fetched, so isFriendListLoaded is set here
						// directly.
						if (friendIds != null && friendIds.Count > 0) {
							Singleton<RemoteDBManagerImpl>.instance.FetchUsers (friendIds);
						} else {
							isFriendListLoaded = true;
						}

						// Requested whether or not any ids were found.
						Singleton<RemoteDBManagerImpl>.instance.FetchAllUsers (100);
					},
					() => {

						// Failure path for the friend query. It falls back to the local user alone
						// and follows the same fetch steps, but does not clear _loginFailed.
						_fbFriends = new List<FBUser> ();

						if(Singleton<FacebookManager>.instance.LocalUser != null){
							_fbFriends.Add(Singleton<FacebookManager>.instance.LocalUser);
						} 

						List<string> friendIds = new List<string> ();
						foreach (FBUser user in _fbFriends) {
							friendIds.Add (user.id);
						}

						if (friendIds != null && friendIds.Count > 0) {
							Singleton<RemoteDBManagerImpl>.instance.FetchUsers (friendIds);
						} else {
							isFriendListLoaded = true;
						}

						Singleton<RemoteDBManagerImpl>.instance.FetchAllUsers (100);
					}
				);
			} else {
				Debug.LogWarning ("[" + GetType ().Name + "] User is not logged in FB.");
			}
		}

		protected override void InitControllers ()
		{
			base.InitControllers ();

			if (loginButtonController != null) {
				loginButtonController.Init (true);
			}

			// Leaderboards get data here only when isDataLoaded is set. Refresh pushes the data
			// again once both lists are in.
			if (categories != null && categories.Count > 0) {
				if (isDataLoaded) {
					foreach (UIFBLeaderboardCategoryConfig category in categories) {
						if (category.leaderboard != null) {
							if (category.isGlobalTab) {
								category.leaderboard.SetData (_allUsers);
							} else {
								category.leaderboard.SetData (_friendUsers);
							}

							category.leaderboard.Init (true);
						}
					}
				}

				// Each initialization resets the selection to the first category.
				_selectedCategory = categories [0].categoryName;
			}

			Refresh ();
		}

		public override void Refresh ()
		{
			base.Refresh ();

			// Example: logged in, two categories, only one list loaded. Not-logged-in,
			// no-categories and tab containers are hidden and the loading container is shown.
			if (!Singleton<FacebookManager>.instance.IsLoggedIn || _loginFailed) {
				if (notLoggedInContainer != null) {
					notLoggedInContainer.gameObject.SetActive (true);
				}

				if (tabContainer != null) {
					tabContainer.gameObject.SetActive (false);
				}

				if (noCategoriesContainer != null) {
					noCategoriesContainer.gameObject.SetActive (false);
				}

				if (loadingContainer != null) {
					loadingContainer.gameObject.SetActive (false);
				}
			} else {
				if (notLoggedInContainer != null) {
					notLoggedInContainer.gameObject.SetActive (false);
				}

				if (tabContainer != null) {
					tabContainer.gameObject.SetActive (hasFinishedLoading ());
				}

				if (categories == null || categories.Count == 0) {
					if (noCategoriesContainer != null) {
						noCategoriesContainer.gameObject.SetActive (true);
					}

					if (loadingContainer != null) {
						loadingContainer.gameObject.SetActive (false);
					}
				} else {
					if (noCategoriesContainer != null) {
						noCategoriesContainer.gameObject.SetActive (false);
					}

					if (loadingContainer != null) {
						loadingContainer.gameObject.SetActive (!hasFinishedLoading());
					}
				}
			}

			// Data is pushed and every leaderboard is refreshed on each screen Refresh, not only
			// when a fetch answers.
			if (hasFinishedLoading ()) {
				if (categories != null) {
					foreach (UIFBLeaderboardCategoryConfig category in categories) {
						if (category.leaderboard != null) {
							if (category.isGlobalTab) {
								category.leaderboard.SetData (_allUsers);
							} else {
								category.leaderboard.SetData (_friendUsers);
							}

							category.leaderboard.Refresh ();
						}

						if (category.tabTitle != null) {
							category.tabTitle.text = category.categoryName;
						}

						// Exact, case-sensitive match. Two categories with the same name are shown
						// together, and a category with an empty name is never shown.
						bool show = !string.IsNullOrEmpty (_selectedCategory) && !string.IsNullOrEmpty (category.categoryName) && category.categoryName.Equals (_selectedCategory);
						showCategory (category, show);
					}
				}
			} else {
				if (categories != null) {
					foreach (UIFBLeaderboardCategoryConfig category in categories) {
						showCategory (category, false);
					}
				}
			}
		}

		/// <summary>
		/// Shows only the tab at categoryIndex and hides the rest. A negative or out-of-range
		/// index, or a missing login, changes nothing. _selectedCategory is left as it is, so a
		/// later Refresh shows that category again.
		/// </summary>
		public void ShowCategory(int categoryIndex){
			
			if (Singleton<FacebookManager>.instance.IsLoggedIn && categoryIndex >= 0 && categories != null && categories.Count > categoryIndex) {
				for (int i = 0; i < categories.Count; i++) {
					showCategory (categories [i], i == categoryIndex);
				}
			}
		}

		/// <summary>
		/// Tolerates null parts and toggles the tab, content and leaderboard objects of one
		/// category together.
		/// </summary>
		protected void showCategory (UIFBLeaderboardCategoryConfig category, bool show)
		{
			if (category != null) {
				if (category.tabContainer != null) {
					category.tabContainer.gameObject.SetActive (show);
				}

				if (category.contentContainer != null) {
					category.contentContainer.gameObject.SetActive (show);
				}

				if (category.leaderboard != null) {
					category.leaderboard.gameObject.SetActive (show);
				}
			}
		}

		protected bool hasFinishedLoading(){
			return isDataLoaded && isFriendListLoaded;
		}

		/// <summary>
		/// Each handler stores its result and sets its flag. Refresh runs only after the second of
		/// the two answers arrives, whichever one that is.
		/// </summary>
		protected void HandleUsersFetchSuccess(List<RemoteUserData> users){
			_allUsers = users;
			isDataLoaded = true;

			if (hasFinishedLoading ()) {
				Refresh ();
			}
		}

		/// <summary>
		/// A failure still counts as loaded so the screen stops waiting. _loginFailed then makes
		/// Refresh show the not-logged-in container.
		/// </summary>
		protected void HandleUsersFetchFailed(){
			isDataLoaded = true;
			_loginFailed = true;

			if (hasFinishedLoading ()) {
				Refresh ();
			}
		}

		protected void HandleUsersListFetchSuccess(List<RemoteUserData> users){
			_friendUsers = users;
			isFriendListLoaded = true;

			if (hasFinishedLoading ()) {
				Refresh ();
			}
		}

		protected void HandleUsersListFetchFailed(){
			isFriendListLoaded = true;
			_loginFailed = true;

			if (hasFinishedLoading ()) {
				Refresh ();
			}
		}

	}

}
