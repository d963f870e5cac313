/*
 * Checks the first-run splash and a returning player's first home screen. The splash test listens
 * for the authentication manager's initialization to learn whether it waits for a login, then
 * checks the managers, the local config fallback and the welcome pop-up's switch to its buttons.
 * The story test rewrites the saved player in PlayerPrefs, starts again from it and expects the
 * home story of its current level.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Priravex.Common.UI;

namespace Game.Tests
{
    public class SplashFlowTests
    {
        [Fact]
        public void SplashInitsTheManagersFallsBackToLocalConfigAndShowsTheWelcomeButtons()
        {
            // Nullable, so Assert.False fails both when the event is never raised and when it asks
            // to wait for login.
            bool? waitForLogin = null;
            Action<bool> initialized = w => waitForLogin = w;
            AuthenticationManagerImpl.OnInitialized += initialized;
            try
            {
                // No online flag here, so the remote config is expected to load from its local
                // fallback.
                Start.Splash("splash", 0);

                Assert.True(Singleton<TelleFen.LevelManagerImpl>.instance.IsInitialized);
                Assert.True(Singleton<PopUpManagerImpl>.instance.IsInitialized);
                Assert.True(Singleton<LocalizationManagerImpl>.instance.IsInitialized);
                Assert.True(RemoteConfigManagerImpl.instance.IsLoaded);
                Assert.False(waitForLogin);
                Assert.False(AuthenticationManagerImpl.instance.IsLoggedIn());
                // The welcome pop-up's animator got its change trigger, the step that shows its
                // buttons.
                Assert.Contains(WelcomePopUpController.CHANGE_ANIMATION, UnityEngine.Object.FindObjectOfType<WelcomePopUpController>().animator.triggers);
                Assert.Empty(Engine.errors);
            }
            finally
            {
                AuthenticationManagerImpl.OnInitialized -= initialized;
            }
        }

        [Fact]
        public void APlayerComingHomeFromTheWelcomeScreenSeesTheHomeStoryOfTheirLevelWithItsText()
        {
            // Started before, with four levels won: the player is on Level_0005, whose story is for the home screen.
            Start.Splash("story", 1);
            var saved = JObject.Parse(PlayerPrefs.GetString("PlayerLocal_data"));
            // Four completed records replace the saved levels, each carrying the saved player's
            // id, and the current level becomes Level_0005.
            saved["levels"] = new JArray(Enumerable.Range(1, 4).Select(n => new JObject
            {
                ["playerId"] = saved["id"], ["levelId"] = "Level_" + n.ToString("0000"), ["score"] = 500, ["stars"] = 3, ["isCompleted"] = true, ["timesPlayed"] = 1,
            }));
            saved["progression"]["currentLevelId"] = "Level_0005";
            PlayerPrefs.SetString("PlayerLocal_data", saved.ToString());
            // Starting again reloads the player from the rewritten PlayerPrefs entry.
            Start.Again();
            Start.Play(2);

            var story = Start.Shown<StoryUIPopUpController>();
            Assert.Equal(LocalizationManagerImpl.instance.GetTextValueByKey("LABELTEXT_STORY_LEVEL5"), story.tutorialText.text);
            // An empty text on both sides would also pass the equality, so the text must not be
            // empty either.
            Assert.NotEmpty(story.tutorialText.text);
        }
    }
}
