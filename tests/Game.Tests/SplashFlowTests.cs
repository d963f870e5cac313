using System;
using Priravex.Common.UI;

namespace Game.Tests
{
    public class SplashFlowTests
    {
        [Fact]
        public void SplashInitsTheManagersFallsBackToLocalConfigAndShowsTheWelcomeButtons()
        {
            bool? waitForLogin = null;
            Action<bool> initialized = w => waitForLogin = w;
            AuthenticationManagerImpl.OnInitialized += initialized;
            try
            {
                Start.Splash("splash", 0);

                Assert.True(Singleton<TelleFen.LevelManagerImpl>.instance.IsInitialized);
                Assert.True(Singleton<PopUpManagerImpl>.instance.IsInitialized);
                Assert.True(Singleton<LocalizationManagerImpl>.instance.IsInitialized);
                Assert.True(RemoteConfigManagerImpl.instance.IsLoaded);
                Assert.False(waitForLogin);
                Assert.False(AuthenticationManagerImpl.instance.IsLoggedIn());
                Assert.Contains(WelcomePopUpController.CHANGE_ANIMATION, UnityEngine.Object.FindObjectOfType<WelcomePopUpController>().animator.triggers);
                Assert.Empty(Engine.errors);
            }
            finally
            {
                AuthenticationManagerImpl.OnInitialized -= initialized;
            }
        }
    }
}
