using System;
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
            Start.Splash("levelinfo", 1);
            Start.Play(2);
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
