/*
 * Login/logout button that shows loginContent when the authentication manager reports no login and
 * logoutContent when it reports one. It re-runs Refresh on the login and logout success events.
 * Its buttons open pop-up 39 for login and 41 for logout instead of acting directly.
 */
namespace Priravex.BSM.UI
{
	using Priravex.Common.UI;
	using Facebook.Unity;
	using UnityEngine;

	public class UILoginButtonController : UIController
	{
		public GameObject loginContent;
		public GameObject logoutContent;

		protected void Start(){
			
		}

		protected override void InitControllers ()
		{
			base.InitControllers ();

			Refresh ();
		}

		protected override void BindEvents ()
		{
			base.BindEvents ();

			AuthenticationManagerImpl.OnLoginSuccess += HandleOnUserLoggedIn;
			AuthenticationManagerImpl.OnLogoutSuccess += HandleOnUserLogout;
		}

		protected override void UnBindEvents ()
		{
			AuthenticationManagerImpl.OnLoginSuccess -= HandleOnUserLoggedIn;
			AuthenticationManagerImpl.OnLogoutSuccess -= HandleOnUserLogout;

			base.UnBindEvents ();
		}

		public override void Refresh ()
		{
			base.Refresh ();

			bool isLogged = isLoggedIn ();

			if (loginContent != null) {
				loginContent.SetActive (!isLogged);
			}

			if (logoutContent != null) {
				logoutContent.SetActive (isLogged);
			}
		}

		/// <summary>
		/// Read from the authentication manager on every Refresh, so the views reflect its state at
		/// that moment rather than a stored value.
		/// </summary>
		protected bool isLoggedIn(){
			return Singleton<AuthenticationManagerImpl>.instance.IsLoggedIn ();
		}

		public void Login(){
			Singleton<PopUpManagerImpl>.instance.ShowPopUp (39, null, false, false, true);
		}

		public void Logout(){
			Singleton<PopUpManagerImpl>.instance.ShowPopUp (41, null, false, false, true);
		}

		private void HandleOnUserLoggedIn(){
			Refresh ();
		}

		private void HandleOnUserLogout(){
			Refresh ();
		}
	}
}
