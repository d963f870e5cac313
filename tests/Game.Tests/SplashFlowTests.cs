using System;
using System.IO;
using Priravex.BSM;
using Priravex.Common.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
    [Collection("Engine")]
    public class SplashFlowTests
    {
        [Fact]
        public void SplashInitsTheManagersFallsBackToLocalConfigAndShowsTheWelcomeButtons()
        {
            Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS_DIR", Path.Combine(Path.GetTempPath(), "splash-" + Guid.NewGuid()));
            Engine.Reset();
            Application.version = "2.0.1";
            bool? waitForLogin = null;
            Action<bool> initialized = w => waitForLogin = w;
            AuthenticationManagerImpl.OnInitialized += initialized;
            try
            {
                Host.Scenes.Register();
                SceneManager.LoadScene(0);
                Engine.Step(1f / 60f);
                var welcome = UnityEngine.Object.FindObjectOfType<WelcomePopUpController>();
                welcome.animator = welcome.gameObject.AddComponent<Animator>();
                var splash = UnityEngine.Object.FindObjectOfType<SplashController>();

                Assert.True(Engine.RunUntil(() => splash.isFinished, 60 * 30));

                Assert.True(Singleton<TelleFen.LevelManagerImpl>.instance.IsInitialized);
                Assert.True(Singleton<PopUpManagerImpl>.instance.IsInitialized);
                Assert.True(Singleton<LocalizationManagerImpl>.instance.IsInitialized);
                Assert.True(RemoteConfigManagerImpl.instance.IsLoaded);
                Assert.False(waitForLogin);
                Assert.False(AuthenticationManagerImpl.instance.IsLoggedIn());
                Assert.Contains(WelcomePopUpController.CHANGE_ANIMATION, welcome.animator.triggers);
                Assert.Equal(0, PlayerPrefs.GetInt("pref_user_first_time", -1));
                Assert.Empty(Engine.errors);
            }
            finally
            {
                AuthenticationManagerImpl.OnInitialized -= initialized;
            }
        }
    }
}
