/*
 * Pop-up that logs the player out through the authentication manager and then closes. Logout
 * starts logoutCoroutine, which waits one frame, calls Logout and closes the pop-up after two
 * seconds if no success event came first. handleLogoutSuccess stops the coroutine, closes the
 * pop-up and restarts the current game mode when one exists.
 */
using Priravex.Common.UI;

namespace Priravex.BSM.UI
{
	using System.Collections;
	using System.Collections.Generic;
	using UnityEngine;

	public class UILogoutPopUpController : MessageUIPopUpController
	{
		protected bool _logginOut;

		public float logoutTimeOutInSeconds = 2f;

		protected override void BindEvents ()
		{
			base.BindEvents ();

			AuthenticationManagerImpl.OnLogoutSuccess += handleLogoutSuccess;
		}

		protected override void UnBindEvents ()
		{
			AuthenticationManagerImpl.OnLogoutSuccess -= handleLogoutSuccess;

			base.UnBindEvents ();
		}

		public void Logout(){
			// _logginOut blocks a second press while a logout is running. Both the coroutine and
			// the success handler clear it.
			if (!_logginOut) {
				_logginOut = true;
				StopAllCoroutines ();
				StartCoroutine (logoutCoroutine());
			}
		}

		protected IEnumerator logoutCoroutine(){
			yield return null;

			Singleton<AuthenticationManagerImpl>.instance.Logout ();

			yield return new WaitForSeconds (2f);

			if (_logginOut) {
				_logginOut = false;
			}

			Close (false);
		}

		protected void handleLogoutSuccess(){
			_logginOut = false;
			StopAllCoroutines ();

			Close (false);

			if (Singleton<MetaGameManagerImpl> .instance.CurrentMetaGameGameMode != null) {
				Singleton<MetaGameManagerImpl>.instance.CurrentMetaGameGameMode.Restart ();
			}
		}

	}
}
