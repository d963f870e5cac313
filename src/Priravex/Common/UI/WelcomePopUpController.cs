/*
 * Welcome screen that routes the player into the game. Play resets some per-session flags and
 * PlayerPrefs. It then sends a first-time player with no completed level straight into the first
 * level's gameplay scene, and everyone else to scene 2. ShowButtons plays the change animation and
 * refreshes the Facebook button, which is visible only while the player is not logged in. The same
 * refresh runs on each login and logout event from AuthenticationManagerImpl; those handlers are
 * bound and unbound with the popup's event lifecycle.
 */
using System.Collections.Generic;
using TelleFen;
using Priravex.BSM;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.Advertisements;



namespace Priravex.Common.UI
{
	public class WelcomePopUpController : UIPopUpController
	{
		public const string CHANGE_ANIMATION = "change";

		#region Fields
		public GameObject loading;
		public GameObject buttonsContent;
		public GameObject facebookButton;
		public GameObject tweakButton;
		/// <summary>
		/// Level id loaded by GoToGameplay on a first-time start; it can be changed in the
		/// inspector.
		/// </summary>
		public string firstLevelId = "Level_0001";

		#endregion

		#region overrides



		/// <summary>
		/// Takes no data; anything passed is ignored.
		/// </summary>
		protected override void setData (object data)
		{

		}

		protected override void BindEvents ()
		{
			base.BindEvents ();

			AuthenticationManagerImpl.OnLoginSuccess += handleLoginSuccess;
			AuthenticationManagerImpl.OnLoginFailed += handleLoginFailed;
			AuthenticationManagerImpl.OnLogoutSuccess += handleLogoutSuccess;

		}

		protected override void UnBindEvents ()
		{
			base.UnBindEvents ();

			// Removes the same handlers. The events are static and would otherwise keep holding
			// and calling this popup's methods.
			AuthenticationManagerImpl.OnLoginSuccess -= handleLoginSuccess;
			AuthenticationManagerImpl.OnLoginFailed -= handleLoginFailed;
			AuthenticationManagerImpl.OnLogoutSuccess -= handleLogoutSuccess;

		}


		protected override void OnEnable() {
			base.OnEnable();

			// The tweak button starts hidden each time the popup is enabled; showTweaks opens the
			// tweaker popup directly.
			if (tweakButton != null) {
				tweakButton.gameObject.SetActive(false);
			}
		}
		#endregion
		#region Public Methods


		public void Play ()
		{
			Singleton<SoundManagerImpl>.instance.PlayMenuMusic ();
			Singleton<BlackboardImpl>.instance.transientData.gameplay.isLevelCompleted = false;
			PlayerPrefs.SetInt("mapShown", 1);
			PlayerPrefs.SetInt("mapShown", 0);

			List<PlayerMetaRewardData> playerMetaRewards = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerMetaRewards(MetaRewardSystem.Star);
			var starRewardCollected = playerMetaRewards != null && playerMetaRewards.Count > 0;
			// Stores 1 when the player already has any star meta rewards, otherwise -1.
			PlayerPrefs.SetInt("star_reward_already_showed", starRewardCollected ? 1 : -1);
			Singleton<BlackboardImpl>.instance.transientData.gameplay.sagaLevelCompletedRecipe = string.Empty;

			var lastLevelCompleted = Singleton<PlayerManagerImpl>.instance.GetLastCurrentPlayerLevelCompletedId();
			
			// pref_user_first_time reads -1 when unset. Only a stored 0 with no completed level
			// goes straight to the first level. A stored 0 with a completed level is raised to 1
			// and, like -1 or 1, goes to scene 2.
			if (PlayerPrefs.GetInt("pref_user_first_time", -1) == 0 && string.IsNullOrEmpty(lastLevelCompleted)) {

				GoToGameplay(firstLevelId);
			} else {
				if (PlayerPrefs.GetInt("pref_user_first_time", -1) == 0) {
					PlayerPrefs.SetInt ("pref_user_first_time", 1);
				}

				Singleton<LoadingManagerImpl>.instance.SwitchScene(2);
				
			}	

		}

		protected void GoToGameplay(string levelId){

			// Initializes the level manager before the level JSON is looked up by id.
			Singleton<LevelManagerImpl>.instance.Init(false);
			LevelJson levelJson = Singleton<LevelManagerImpl>.instance.GetLevelJson(levelId, false);
			if (levelJson != null) {
				Singleton<LevelManagerImpl>.instance.SetCurrentLevelJson(levelJson);
				Singleton<LevelManagerImpl>.instance.SetCurrentLevelJson(levelJson);

				var playerLevelData = Singleton<PlayerManagerImpl> .instance.GetCurrentPlayerLevelData (levelJson.id);
				// StartLevel is tracked only when player data for this level exists and shows it
				// has never been played; no data means no event.
				if (playerLevelData!=null && playerLevelData.timesPlayed < 1) {
					Singleton<AnalyticsManagerImpl> .instance.TrackFTUEInteraction ("StartLevel" + levelJson.id);

				}	


				SwitchScene (3);
				Singleton<SoundManagerImpl>.instance.PlayGamePlayMusic();				

			} else {
				// If the level JSON cannot be found, this falls back to scene 2, as Play does for
				// returning players.
				Singleton<LoadingManagerImpl>.instance.SwitchScene(2);
			}
		}


		public void ShowButtons ()
		{
			if (animator != null) {
				animator.SetTrigger (CHANGE_ANIMATION);

			}
			// The WelcomePopUp analytics event fires only while the first-time preference is 0.
			if (PlayerPrefs.GetInt ("pref_user_first_time", -1) == 0) {
				
				Singleton<AnalyticsManagerImpl> .instance.TrackFTUEInteraction ("WelcomePopUp");
			}

			CheckFacebookContected ();
		}

		public void SwitchScene (int sceneToGo)
		{
			Singleton<LoadingManagerImpl>.instance.SwitchScene(sceneToGo);
		}


		public void ConnectFacebook(){
			Singleton<PopUpManagerImpl>.instance.ShowPopUp (PopUpID.RewardLoginFacebook);
		}

		public void OpenSettings(){
			Singleton<PopUpManagerImpl>.instance.ShowPopUp (PopUpID.Settings);
		}

		#endregion

		#region ProfileUpdate
		private void CheckFacebookContected()
		{
			if (facebookButton != null) {
				// Shown only while FacebookManager reports no login.
				facebookButton.SetActive (!Singleton<FacebookManager>.instance.IsLoggedIn);
			}
		}
		#endregion
		#region tweaks
		public void showTweaks(){
			Singleton<PopUpManagerImpl>.instance.ShowPopUp(PopUpID.TweakerManager);

		}



		#endregion

		#region FacebookCallbacks
		private void UiLoginSuccessPopUpControllerOnOnLoginSuccessClosed()
		{
			CheckFacebookContected();
		}
		protected void handleLogoutSuccess()
		{
			CheckFacebookContected ();
		}

		protected void handleLoginFailed()
		{
			CheckFacebookContected ();
		}

		protected void handleLoginSuccess()
		{
			
			CheckFacebookContected ();
		}
		#endregion


	}
}
