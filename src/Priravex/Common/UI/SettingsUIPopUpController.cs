/*
 * Settings pop-up that binds the current player's settings into the sound and performance
 * sub-controllers and shows the login button, app version, a user id line and an achievements
 * button. LoadControllers caches the settings object, and InitControllers and Refresh then push it
 * into the sub-controllers, calling Init(true) in the first and Refresh in the second. Login
 * success, login failure and logout all call Refresh, so the login button and the id line follow
 * the authentication state. Closing plays a sound, and CloseActions saves the current player data
 * before the base close steps run.
 */
using Priravex.BSM;
using GooglePlayGames;
using TMPro;
using UnityEngine;
using Priravex.BSM.UI;

namespace Priravex.Common.UI
{
    public class SettingsUIPopUpController : UIPopUpController
    {
        protected const string VERSION_FORMAT = "v {0}";
        protected const string FB_ID_FORMAT = "User Id: {0}";
        protected PlayerSettingsData _playerSettingsData;

        public SoundSettingsUIController soundSettingsUIController;
        public PerformanceSettingsUIController performanceSettingsUIController;
        public CreditsUIPopUpController creditsUIPopUp;
        public LanguageSelectionUIPopUpController languageSelectionUIPopUp;
        public UILoginButtonController loginButtonController;
        public TextMeshProUGUI versionText;
        public GameObject achievementesButton;
        public TextMeshProUGUI fbIdText;

        protected override void BindEvents()
        {
            base.BindEvents();
            // These are static events on the authentication manager, removed again in UnBindEvents
            // so a closed pop-up stops refreshing.
            AuthenticationManagerImpl.OnLoginSuccess += handleLoginSuccess;
            AuthenticationManagerImpl.OnLoginFailed += handleLoginFailed;
            AuthenticationManagerImpl.OnLogoutSuccess += handleLogoutSuccess;
        }

        protected override void UnBindEvents()
        {
            base.UnBindEvents();
            AuthenticationManagerImpl.OnLoginSuccess -= handleLoginSuccess;
            AuthenticationManagerImpl.OnLoginFailed -= handleLoginFailed;
            AuthenticationManagerImpl.OnLogoutSuccess -= handleLogoutSuccess;
        }

        protected override void ShowActions()
        {
            PlayShowSoundFx(false);
            base.ShowActions();
            Init(true);
        }
        protected override void LoadControllers()
        {
            // The settings are fetched only while the field is null, so every later show reuses
            // the first object fetched.
            if (_playerSettingsData == null) {
                _playerSettingsData = PlayerManagerImpl.instance.GetCurrentPlayerSettings ();
            }
        }
        protected override void InitControllers()
        {
            base.InitControllers();
            // Each settings sub-controller is skipped when either its reference or the cached
            // settings are missing.
            if (soundSettingsUIController != null && _playerSettingsData != null) {
                soundSettingsUIController.SetData (_playerSettingsData);
                soundSettingsUIController.Init (true);
            }
            if (performanceSettingsUIController != null && _playerSettingsData != null) {
                performanceSettingsUIController.SetData (_playerSettingsData);
                performanceSettingsUIController.Init (true);
            }
            if (loginButtonController != null) {
                loginButtonController.Init (true);
            }
            if (versionText != null) {
                versionText.text = getVersionString ();
            }
            if (achievementesButton != null) {
                // The button is visible only when Google Play Games reports an authenticated user;
                // Refresh does not recompute this, so it is updated only when the controllers are
                // initialized.
                achievementesButton.SetActive (false);
                achievementesButton.SetActive (PlayGamesPlatform.Instance.IsAuthenticated ());
            }
            if (fbIdText != null) {
                // The id shown prefers the player data's remoteUserId and falls back to
                // FacebookManager's FacebookId; when both are null or empty, the text object is
                // hidden and its text is left as it was.
                string remoteUserId = PlayerManagerImpl.instance.GetCurrentPlayerData ().remoteUserId;
                if (string.IsNullOrEmpty (remoteUserId)) {
                    remoteUserId = FacebookManager.instance.FacebookId;
                }

                if (!string.IsNullOrEmpty (remoteUserId)) {
					fbIdText.text = string.Format (FB_ID_FORMAT, remoteUserId);
                }
                fbIdText.gameObject.SetActive (!string.IsNullOrEmpty (remoteUserId));
            }
        }

        public override void Refresh () 
		{
            base.Refresh();
            if (soundSettingsUIController != null && _playerSettingsData != null) {
                soundSettingsUIController.SetData (_playerSettingsData);
                soundSettingsUIController.Refresh ();
            }
            if (performanceSettingsUIController != null && _playerSettingsData != null) {
                performanceSettingsUIController.SetData (_playerSettingsData);
                performanceSettingsUIController.Refresh ();
            }
            if (loginButtonController != null) {
                loginButtonController.Refresh ();
            }
            if (versionText != null) {
                versionText.text = getVersionString ();
            }
            if (fbIdText != null) {
                // Same id lookup as in InitControllers, repeated here so that a login or logout
                // updates the line.
                string remoteUserId = PlayerManagerImpl.instance.GetCurrentPlayerData ().remoteUserId;
                if (string.IsNullOrEmpty (remoteUserId)) {
                    remoteUserId = FacebookManager.instance.FacebookId;
                }

                if (!string.IsNullOrEmpty (remoteUserId)) {
                    fbIdText.text = string.Format (FB_ID_FORMAT, remoteUserId);
                }
                fbIdText.gameObject.SetActive (!string.IsNullOrEmpty (remoteUserId));
            }
        }

        public override void Close(bool clearQueue = false)
        {
            PlayCloseSoundFx();
            base.Close(clearQueue);
        }

        protected override void CloseActions()
        {
            PlayerManagerImpl.instance.SaveCurrentPlayerData(true);
            base.CloseActions();
        }
        protected override void setData(object data)
        {
        }

        protected string getVersionString()
        {
            // Application.version must parse as a System.Version, e.g. "1.2.3" gives "v 1.2.3"; a
            // string such as "1.2b" makes the constructor throw.
            return string.Format (VERSION_FORMAT, new System.Version (Application.version).ToString ());
        }
			
        public void ShowLanguages () {
			if(languageSelectionUIPopUp != null) {
				languageSelectionUIPopUp.Show ();
			}
        }

        public void ShowCredits () {
			if(creditsUIPopUp != null) {
				creditsUIPopUp.Show ();
			}
        }

        public void ShowAchievements () {
            GooglePlayServicesManagerImpl.instance.ShowAchievements();
        }

        public void OpenCredits () {
            // Unlike ShowCredits, which opens the referenced pop-up, this asks the pop-up manager
            // for pop-up 89 with no data.
            PopUpManagerImpl.instance.ShowPopUp(89, null, false, false, false);
        }
        protected void handleLogoutSuccess()
        {
            Refresh();
        }

        protected void handleLoginFailed()
        {
            Refresh();
        }

        protected void handleLoginSuccess()
        {
            Refresh();
        }
    }
}
