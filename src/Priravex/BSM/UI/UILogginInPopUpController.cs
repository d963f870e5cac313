/*
 * Pop-up shown while an authentication login runs. Showing it starts LoginCoroutine, which waits a
 * second and asks the authentication manager to log in. If no event stops the coroutine within
 * loginTimeout seconds, the attempt is handled as a failure. Each event handler stops the
 * coroutine: sync success grants a one-time login reward and opens pop-up 42, while either failure
 * opens pop-up 43.
 */
namespace Priravex.BSM.UI
{
	using UnityEngine;
	using System.Collections;
	using System.Collections.Generic;
	using Priravex.Common.UI;

	public class UILogginInPopUpController:UIPopUpController{

		/// <summary>
		/// Seconds LoginCoroutine waits after calling Login before treating the attempt as failed.
		/// The one-second delay before the call comes on top, so the default gives up 16 seconds
		/// after the pop-up shows.
		/// </summary>
		public float loginTimeout = 15f;

		protected override void BindEvents ()
		{
			base.BindEvents ();

			AuthenticationManagerImpl.OnLoginSuccess += handleOnLoginSuccess;
            AuthenticationManagerImpl.OnSyncSuccess += handleOnLoginSyncSuccess;
            AuthenticationManagerImpl.OnSyncFailed += handleOnSyncFailed;
			AuthenticationManagerImpl.OnLoginFailed += handleOnLoginFailed;
		}

		protected override void UnBindEvents ()
		{
            AuthenticationManagerImpl.OnLoginSuccess -= handleOnLoginSuccess;
            AuthenticationManagerImpl.OnSyncSuccess -= handleOnLoginSyncSuccess;
			AuthenticationManagerImpl.OnSyncFailed -= handleOnSyncFailed;
			AuthenticationManagerImpl.OnLoginFailed -= handleOnLoginFailed;

			base.UnBindEvents ();
		}

		protected override void setData (object data)
		{
			
		}

		protected override void ShowActions ()
		{
			base.ShowActions ();

			PlayShowSoundFx (false);

			StartCoroutine (LoginCoroutine ());
		}

        protected override void CloseActions ()
        {
            PlayCloseSoundFx();

            base.CloseActions();
        }

		protected IEnumerator LoginCoroutine(){
			yield return new WaitForSeconds (1f);

			Singleton<AuthenticationManagerImpl>.instance.Login (false);

			yield return new WaitForSeconds (loginTimeout);

			handleOnLoginFailed ();
		}

		/// <summary>
		/// Only cancels the timeout. From here the pop-up closes only when a sync event or a
		/// login-failed event arrives.
		/// </summary>
		protected virtual void handleOnLoginSuccess(){
			StopAllCoroutines ();
		}

		protected virtual void handleOnLoginSyncSuccess(){
			StopAllCoroutines ();

            if (Singleton<AnalyticsManagerImpl>.instance != null){
                Singleton<AnalyticsManagerImpl>.instance.TrackSocialConnect("FACEBOOK");
            }

			// The reward is applied only while the current player's rewards say facebookRewarded
			// is false and the product data exists. Otherwise the step is skipped.
			if (!Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerRewards ().facebookRewarded) {
				ProductData productData = Singleton<DataManagerImpl> .instance.GetProductData ("pr_facebookLogin");
				if (productData != null) {
					Singleton<PlayerManagerImpl> .instance.SetFacebookRewardToCurrentPlayer(false);
					Singleton<StoreManagerImpl> .instance.ApplyItem (productData, true);
				}
			}

			Close(false);
			Singleton<PopUpManagerImpl>.instance.ShowPopUp (42, null, false, false, false);
		}

		protected virtual void handleOnLoginFailed(){
			StopAllCoroutines ();

			Close (false);
			Singleton<PopUpManagerImpl>.instance.ShowPopUp (43, null, false, false, false);
		}

		protected virtual void handleOnSyncFailed(){
            StopAllCoroutines ();

            Close (false);
			Singleton<PopUpManagerImpl>.instance.ShowPopUp (43, null, false, false, false);
		}

	}

}
