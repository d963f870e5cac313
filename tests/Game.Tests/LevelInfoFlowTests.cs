using System;
using System.IO;
using Priravex.BSM;
using Priravex.Common.UI;
using TelleFen;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
    [Collection("Engine")]
    public class LevelInfoFlowTests
    {
        [Fact]
        public void PlayOnHomeOpensLevelInfoAndItsPlaySwitchesToGameplay()
        {
            Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS_DIR", Path.Combine(Path.GetTempPath(), "levelinfo-" + Guid.NewGuid()));
            Engine.Reset();
            PlayerPrefs.SetInt("pref_user_first_time", 1);
            Application.version = "2.0.1";
            Host.Scenes.Register();
            SceneManager.LoadScene(0);

            Assert.True(Engine.RunUntil(() => UnityEngine.Object.FindObjectOfType<SplashController>() is SplashController s && s.isFinished, 3000));
            UnityEngine.Object.FindObjectOfType<WelcomePopUpController>().Play();
            Assert.True(Engine.RunUntil(() => SceneManager.GetActiveScene().buildIndex == 2, 3000));
            Engine.RunFrames(120);

            string levelId = PlayerManagerImpl.instance.GetCurrentPlayerCurrentLevelId();
            UnityEngine.Object.FindObjectOfType<HomeUIController>().Play(levelId);
            LevelInfoUIPopUpController levelInfo = null;
            Assert.True(Engine.RunUntil(() => (levelInfo = UnityEngine.Object.FindObjectOfType<LevelInfoUIPopUpController>()) != null && levelInfo.IsShowed, 600));

            levelInfo.PlayLevel();

            Assert.True(Engine.RunUntil(() => SceneManager.GetActiveScene().buildIndex == 3, 3000));
            Assert.Equal(levelId, LevelManagerImpl.instance.GetCurrentLevelId());
        }
    }
}
