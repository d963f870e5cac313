// Stand-in for the sign-in service (Facebook + Cognito): nobody is ever logged in and a login is refused.
using System;
using Priravex.Common;

namespace Priravex.BSM
{
	/// <summary>
	/// Sign-in state. Init reports that no login is awaited, so the splash goes on with the local
	/// player; Login fails; choosing between local and cloud data keeps the chosen data.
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

		protected override void InitActions(bool forceInit)
		{
			base.InitActions(forceInit);
			if (OnInitialized != null)
			{
				OnInitialized(IsLoggedIn());
			}
		}

		public bool IsLoggedIn()
		{
			return false;
		}

		public void Login(bool silent)
		{
			if (OnLoginFailed != null)
			{
				OnLoginFailed();
			}
		}

		public void Logout()
		{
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
			if (OnSyncFailed != null)
			{
				OnSyncFailed();
			}
		}

		/// <summary>
		/// The player keeps the chosen data as theirs.
		/// </summary>
		public void SelectData(PlayerData data, bool saveOnFinish)
		{
			if (data == null)
			{
				if (OnSyncFailed != null)
				{
					OnSyncFailed();
				}
				return;
			}

			PlayerManagerImpl players = Singleton<PlayerManagerImpl>.instance;
			players.SetCurrentPlayerData(data);
			if (saveOnFinish)
			{
				players.SaveCurrentPlayerData(false);
			}
			if (OnSyncSuccess != null)
			{
				OnSyncSuccess();
			}
		}
	}
}
