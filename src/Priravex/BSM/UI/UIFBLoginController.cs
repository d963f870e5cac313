/*
 * Switches between a login view and a logout view and forwards button presses to the Facebook
 * manager. Refresh, run from InitControllers, activates loginContent when isLoggedIn returns false
 * and logoutContent when it returns true. The logged-in and logged-out events it binds only write
 * log lines and do not call Refresh.
 */
using Priravex.Common.UI;

namespace Priravex.BSM.UI
{
	using Facebook.Unity;
	using UnityEngine;

	public class UIFBLoginController : UIController
	{
		public GameObject loginContent;
		public GameObject logoutContent;

		protected override void InitControllers ()
		{
			base.InitControllers ();

			Refresh ();
		}

		protected override void BindEvents ()
		{
			base.BindEvents ();

			FacebookManager.OnUserLoggedIn += HandleOnUserLoggedIn;
			FacebookManager.OnUserLogout += HandleOnUserLogout;
		}

		protected override void UnBindEvents ()
		{
			FacebookManager.OnUserLoggedIn -= HandleOnUserLoggedIn;
			FacebookManager.OnUserLogout -= HandleOnUserLogout;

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

		protected bool isLoggedIn(){
			return true;
		}

		/// <summary>
		/// Both callbacks only log the outcome, and the views change only when Refresh runs again.
		/// </summary>
		public void Login(){
			Singleton<FacebookManager>.instance.Login (() => {
				Debug.Log("Login Success");
			}, () => {
				Debug.Log("Login Failed");
			});
		}

		public void Logout(){
			Singleton<FacebookManager>.instance.Logout ();
		}

		private void HandleOnUserLoggedIn(){
			Debug.Log ("ON USER LOGGED IN");
		}

		private void HandleOnUserLogout(){
			Debug.Log ("ON USER LOGGED OUT");
		}
	}
}
