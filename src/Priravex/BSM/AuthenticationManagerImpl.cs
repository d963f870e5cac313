using System;
using Facebook.Unity;
using Priravex.Common;
using Priravex.Common.UI;
using Priravex.BSM.UI;

namespace Priravex.BSM
{
	/// <summary>
	/// Sign-in with Facebook through FacebookManager. After a login the player's remote save
	/// (RemoteDBManagerImpl, under the Facebook id) is fetched and synced: with none yet the local
	/// data is sent; with the same save nothing is to choose; with a different one a silent login
	/// takes the remote save and an asked one lets the player choose. The synced data is kept in the
	/// remote player slot; logging out goes back to the local one.
	/// </summary>
	public class AuthenticationManagerImpl : Manager
	{
		public static AuthenticationManagerImpl instance { get { return Singleton<AuthenticationManagerImpl>.instance; } }

		public static event Action<bool> OnInitialized;
		public static event Action OnLoginSuccess;
		public static event Action OnLoginFailed;
		public static event Action OnLogoutSuccess;
		public static event Action OnSyncSuccess;
		public static event Action OnSyncFailed;

		protected bool _waitingFacebookInit;
		protected bool _silent;
		protected bool _syncing;

		protected override void BindEvents()
		{
			base.BindEvents();
			FacebookManager.OnFbInit += handleFacebookInit;
			IRemoteDBController.OnUserDataFetchSuccess += handleUserDataFetchSuccess;
			IRemoteDBController.OnUserDataFetchFailed += handleUserDataFetchFailed;
			IRemoteDBController.OnUserDataSendSuccess += handleUserDataSendSuccess;
			IRemoteDBController.OnUserDataSendFailed += handleUserDataSendFailed;
		}

		protected override void UnBindEvents()
		{
			FacebookManager.OnFbInit -= handleFacebookInit;
			IRemoteDBController.OnUserDataFetchSuccess -= handleUserDataFetchSuccess;
			IRemoteDBController.OnUserDataFetchFailed -= handleUserDataFetchFailed;
			IRemoteDBController.OnUserDataSendSuccess -= handleUserDataSendSuccess;
			IRemoteDBController.OnUserDataSendFailed -= handleUserDataSendFailed;
			base.UnBindEvents();
		}

		/// <summary>
		/// Once the Facebook SDK is up, OnInitialized tells whether a kept session is being signed in
		/// again (silently); the splash then waits for its sync.
		/// </summary>
		protected override void InitActions(bool forceInit)
		{
			base.InitActions(forceInit);
			_waitingFacebookInit = true;
			// Asking for the Facebook manager starts the SDK when it isn't yet; then OnFbInit answers.
			if (Singleton<FacebookManager>.instance != null && FB.IsInitialized)
			{
				handleFacebookInit();
			}
		}

		protected void handleFacebookInit()
		{
			if (_waitingFacebookInit)
			{
				_waitingFacebookInit = false;
				bool waitForLogin = IsLoggedIn();
				if (OnInitialized != null)
				{
					OnInitialized(waitForLogin);
				}
				if (waitForLogin)
				{
					Login(true);
				}
			}
		}

		public bool IsLoggedIn()
		{
			return Singleton<FacebookManager>.instance.IsLoggedIn;
		}

		public void Login(bool silent)
		{
			_silent = silent;
			Singleton<FacebookManager>.instance.Login(handleFacebookLoginSuccess, handleFacebookLoginFailed);
		}

		public void Logout()
		{
			_syncing = false;
			Singleton<FacebookManager>.instance.Logout();
			Singleton<RemoteDBManagerImpl>.instance.RemoveLoginToken();

			PlayerManagerImpl players = Singleton<PlayerManagerImpl>.instance;
			players.RemoveRemotePlayerData();
			players.currentPlayerId = PlayerManagerImpl.LOCAL_PLAYER_ID;
			players.Init(true);

			if (OnLogoutSuccess != null)
			{
				OnLogoutSuccess();
			}
		}

		/// <summary>
		/// No data is chosen: the sync ends failed and the player keeps what they have.
		/// </summary>
		public void CancelSync()
		{
			_syncing = false;
			if (OnSyncFailed != null)
			{
				OnSyncFailed();
			}
		}

		/// <summary>
		/// The player keeps the chosen data as theirs, in the remote player slot; saveOnFinish also
		/// sends it to the remote save.
		/// </summary>
		public void SelectData(PlayerData data, bool saveOnFinish)
		{
			if (data == null)
			{
				CancelSync();
				return;
			}

			_syncing = false;
			PlayerManagerImpl players = Singleton<PlayerManagerImpl>.instance;
			players.currentPlayerId = PlayerManagerImpl.REMOTE_PLAYER_ID;
			players.SetCurrentPlayerData(data);
			players.SaveCurrentPlayerData(saveOnFinish);
			if (OnSyncSuccess != null)
			{
				OnSyncSuccess();
			}
		}

		#region Handlers

		protected void handleFacebookLoginSuccess()
		{
			FacebookManager facebook = Singleton<FacebookManager>.instance;
			RemoteDBManagerImpl remoteDB = Singleton<RemoteDBManagerImpl>.instance;
			remoteDB.Init();
			remoteDB.AddLoginToken(facebook.FBAccessToken);
			remoteDB.SetUserId(facebook.FacebookId);

			if (OnLoginSuccess != null)
			{
				OnLoginSuccess();
			}

			_syncing = true;
			remoteDB.FetchUserData(remoteDB.GetUserId());
		}

		protected void handleFacebookLoginFailed()
		{
			if (OnLoginFailed != null)
			{
				OnLoginFailed();
			}
		}

		/// <summary>
		/// With no remote save yet RemoteDBManagerImpl sends the local data, and its sending ends the sync.
		/// </summary>
		protected void handleUserDataFetchSuccess(string userId, RemoteUserData userData)
		{
			if (!_syncing || userData == null)
			{
				return;
			}

			PlayerData localData = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerData();
			PlayerData remoteData = Singleton<RemoteDBManagerImpl>.instance.GetPlayerDataFromRemoteUserData(userData);
			if (localData == null || remoteData == null || localData.updateTimestamp == remoteData.updateTimestamp || _silent)
			{
				SelectData(remoteData != null ? remoteData : localData, false);
			}
			else
			{
				_syncing = false;
				Singleton<PopUpManagerImpl>.instance.ShowPopUp((int)PopUpType.Sync, new UIPlayerDataSyncPopUpController.UIPlayerDataSyncData(localData, remoteData));
			}
		}

		protected void handleUserDataSendSuccess(RemoteUserData userData)
		{
			if (_syncing)
			{
				SelectData(Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerData(), false);
			}
		}

		protected void handleUserDataFetchFailed(string userId)
		{
			failSync();
		}

		protected void handleUserDataSendFailed(RemoteUserData userData)
		{
			failSync();
		}

		/// <summary>
		/// A sync that can't reach the remote save signs the player out of Facebook again, so no
		/// local save is sent over it; a silent login reports it as a failed login.
		/// </summary>
		protected void failSync()
		{
			if (_syncing)
			{
				_syncing = false;
				Singleton<FacebookManager>.instance.Logout();
				Singleton<RemoteDBManagerImpl>.instance.RemoveLoginToken();
				if (_silent)
				{
					handleFacebookLoginFailed();
				}
				else if (OnSyncFailed != null)
				{
					OnSyncFailed();
				}
			}
		}

		#endregion
	}
}
