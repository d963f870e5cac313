using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Priravex;
using Priravex.Common;
using Priravex.Common.UI;
using BSF = TelleFen;

namespace Priravex.BSM
{
    public class SplashGameMode : GameMode
    {
        public const string PREF_GAME_VERSION = "pref_game_version";

        public SplashController splashController;
        public AndroidPermissionPopUpController androidPermissionsPopUp;
        public ForceUpdatePopUpController forceUploadPopUp;

        protected bool finishLoadConfigData = false;
        protected bool finishLoadSoundBanks = false;
        protected bool permissionRequired = false;
        private bool splashStarted = false;

        public void Start()
        {
            StartGameMode ();
        }

        void Update()
        {
            if(permissionRequired)
            {
                CheckPermission();
            }
        }

        #region Register for Events
        protected override void BindEvents()
        {
            base.BindEvents ();

            RemoteConfigManagerImpl.OnConfigDataLoaded += handleOnConfigDataLoaded;
            RemoteConfigManagerImpl.OnRemoteVersionNewer += handleOnRemoteVersionNewer;
            RemoteEventManagerImpl.OnEventsDataLoaded += handleOnEventsDataLoaded;
            AuthenticationManagerImpl.OnSyncSuccess += handleOnSyncSuccess;
            AuthenticationManagerImpl.OnLoginFailed += handleOnLoginFailed;
            AuthenticationManagerImpl.OnInitialized += handleOnInitialized;
        }

        protected override void UnBindEvents()
        {
            base.UnBindEvents ();

            RemoteConfigManagerImpl.OnConfigDataLoaded -= handleOnConfigDataLoaded;
            RemoteConfigManagerImpl.OnRemoteVersionNewer -= handleOnRemoteVersionNewer;
            RemoteEventManagerImpl.OnEventsDataLoaded -= handleOnEventsDataLoaded;
            AuthenticationManagerImpl.OnSyncSuccess -= handleOnSyncSuccess;
            AuthenticationManagerImpl.OnLoginFailed -= handleOnLoginFailed;
            AuthenticationManagerImpl.OnInitialized -= handleOnInitialized;
        }
        #endregion

        #region Init GameMode
        protected override void LoadControllers()
        {
            if (this.splashController == null)
            {
                this.splashController = SplashController.FindObjectOfType<SplashController>();

                if (this.splashController == null)
                {
                    GameObject gameObject = new GameObject("SplashController");
                    this.splashController = gameObject.AddComponent<SplashController>();
                }
            }
        }

        protected override void InitControllers()
        {
            if (this.splashController != null)
            {
                this.splashController.Init();
            }
        }
        #endregion

        #region Game Mode Flow
        protected override void StartActions()
        {
            base.StartActions();
            this.Init(true);
            PlayerPrefs.SetInt("pref_show_next_level", 0);
            PlayerPrefs.SetInt("pref_user_e", 0);


            if (PlayerPrefs.GetInt("pref_user_first_time", -1) == -1)
            {
                PlayerPrefs.SetInt("pref_user_first_time", 0);
            }

            if (Debug.isDebugBuild)
            {
                InitSplashGameMode();
            }
            else {
                if (!this.IsPermitted(AndroidPermission.WRITE_EXTERNAL_STORAGE))
                {
                    this.androidPermissionsPopUp.gameObject.SetActive(true);
                }
                else
                {
                    InitSplashGameMode();
                }
            }
        }

        protected override void FinishActions()
        {
            base.FinishActions();

            bool loginRequired = !string.IsNullOrEmpty(Singleton<PlayerManagerImpl>.instance.GetUserID());
            string version = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerVersionString();
            if (!loginRequired)
            {
                if (string.IsNullOrEmpty(version) || !version.Equals(Application.version))
                {
                    Singleton<UpdaterManagerImpl>.instance.UpdaterVersion(null, true);
                }
            }

            if (this.splashController != null)
            {
                this.splashController.isReadyToFinish = true;
            }

            if (PlayerPrefs.GetInt("pref_user_first_time", -1) == 0)
            {
                Singleton<AnalyticsManagerImpl>.instance.TrackFTUEInteraction("Splash");
            }
        }

        public override void PreloadAtlas()
        {
            // do nothing here
        }

        public void DelayPreloadAtlas()
        {
            base.PreloadAtlas();
        }


        protected void InitSplashGameMode()
        {
            if (this.splashController != null && !this.splashStarted)
            {
                this.splashStarted = true;
                this.splashController.StartSplash();
                StartCoroutine(this.SplashCoroutine());
            }
        }

        IEnumerator SplashCoroutine()
        {
            Singleton<BlackboardImpl>.instance.Init();
            Singleton<AnalyticsManagerImpl>.instance.Init(true);
            yield return new WaitForEndOfFrame();
            Singleton<DataManagerImpl>.instance.Init(true);
            yield return new WaitForEndOfFrame();
            Singleton<PlayerManagerImpl>.instance.Init(true);
            yield return new WaitForEndOfFrame();
            Singleton<LocalizationManagerImpl>.instance.Init(true);
            yield return new WaitForEndOfFrame();
            Singleton<BSF.SpriteProviderImpl>.instance.Init(true);
            yield return new WaitForEndOfFrame();
            Singleton<PopUpManagerImpl>.instance.Init(true);
            yield return new WaitForEndOfFrame();
            Singleton<SoundManagerImpl>.instance.Init(true);
            yield return new WaitForEndOfFrame();
            Singleton<BSF.LevelManagerImpl>.instance.Init(true);
            yield return new WaitForEndOfFrame();
            Singleton<MetaMissionManagerImpl>.instance.Init(true);
            yield return new WaitForEndOfFrame();
            Singleton<UpdaterManagerImpl>.instance.Init(true);
            yield return new WaitForEndOfFrame();
            Singleton<PopUpManagerImpl>.instance.Init(false);
            yield return new WaitForEndOfFrame();
            yield return preloadCoroutine();
            yield return new WaitForEndOfFrame();
            Singleton<RemoteConfigManagerImpl>.instance.Init(true);

            yield return null;
        }

        #endregion

        #region Permissions
        protected bool IsPermitted(AndroidPermission permission)
        {
#if UNITY_IPHONE || UNITY_EDITOR
            return true;
#endif
            return UniAndroidPermission.IsPermitted (permission);
        }

        public void RequestPermission() {
            this.permissionRequired = false;
            this.androidPermissionsPopUp.ShowSpinner(true);

            StopAllCoroutines();
            StartCoroutine(CheckPermissionCoroutine());
            UniAndroidPermission.RequestPermission (AndroidPermission.WRITE_EXTERNAL_STORAGE, OnAllow, OnDeny, OnDenyAndNeverAskAgain);
        }

        private void CheckPermission() {
            if (this.IsPermitted(AndroidPermission.WRITE_EXTERNAL_STORAGE))
            {
                this.permissionRequired = false;
                this.androidPermissionsPopUp.ShowSpinner(false);
                this.androidPermissionsPopUp.gameObject.SetActive(false);
                this.InitSplashGameMode();
            }
        }

        IEnumerator CheckPermissionCoroutine() {
            yield return new WaitForSeconds(2);
            if (this.IsPermitted(AndroidPermission.WRITE_EXTERNAL_STORAGE))
            {
                this.permissionRequired = false;
                this.androidPermissionsPopUp.ShowSpinner(false);
                this.androidPermissionsPopUp.gameObject.SetActive(false);
                yield return new WaitForSeconds(1);
                this.InitSplashGameMode();
            }
            else
            {
                this.permissionRequired = true;
                this.androidPermissionsPopUp.ShowSpinner(false);
            }
        }
        #endregion

        #region Handles

        private void handleOnConfigDataLoaded(RemoteConfigData data)
        {
            Singleton<RemoteEventManagerImpl>.instance.Init(true);
        }

        private void handleOnEventsDataLoaded ()
        {
            this.DelayPreloadAtlas();
            
            Singleton<AuthenticationManagerImpl>.instance.Init(true);
        }

        private void handleOnRemoteVersionNewer (bool forceUpload, string url)
        {
            if (forceUploadPopUp != null)
            {
                forceUploadPopUp.SetData(forceUpload, url);
                forceUploadPopUp.gameObject.SetActive (true);
            }
        }

        private void handleOnInitialized(bool waitForLogin)
        {
            if (!waitForLogin)
            {
                this.FinishGameMode ();
            }
        }

        private void handleOnSyncSuccess()
        {
            this.FinishGameMode ();
        }

        private void handleOnLoginFailed()
        {
            this.FinishGameMode ();
        }
        #endregion

        #region Permission listeners

        void OnAllow()
        {
            if (this.IsPermitted(AndroidPermission.WRITE_EXTERNAL_STORAGE))
            {
                this.permissionRequired = false;
                this.androidPermissionsPopUp.ShowSpinner(false);
                this.androidPermissionsPopUp.gameObject.SetActive(false);
                this.InitSplashGameMode();
            }
        }

        void OnDeny()
        {
            this.androidPermissionsPopUp.ShowSpinner(false);
            this.androidPermissionsPopUp.gameObject.SetActive(true);
        }

        void OnDenyAndNeverAskAgain()
        {
            this.androidPermissionsPopUp.ShowSpinner(false);
            this.androidPermissionsPopUp.gameObject.SetActive(true);
        }
        #endregion
    }
}
