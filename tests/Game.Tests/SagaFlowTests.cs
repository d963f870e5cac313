using System;
using Priravex.BSM;
using Priravex.BSM.UI;
using Priravex.Common.UI;
using TelleFen;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
    [Collection("Engine")]
    public class SagaFlowTests
    {
        [Fact]
        public void TheSagaMapOpensItsNextLevelOverTheMapAndPlaysItInTheSagaScene()
        {
            Start.Splash("saga", 1);
            Start.Play(2);
            Engine.RunFrames(120);

            // The recipe's saga is open (as its level mission opens it) with none of its levels won.
            var players = PlayerManagerImpl.instance;
            players.SetCurrentPlayerRecipeAvailable("Spaghetti");
            players.AddExtraMapLevelToPlayer(players.currentPlayerId, "MapSpaghetti", "Level_0101", false, false);
            MetaGameManagerImpl.instance.CurrentMetaGameGameMode.ShowSagaMapPanel(RecipeManagerImpl.instance.GetRecipeData("Spaghetti"));
            Engine.RunFrames(60);

            var map = UnityEngine.Object.FindObjectOfType<MetaMapUIController>();
            map.PlaySagaLevel();
            SagaLevelInfoUIPopUpController levelInfo = null;
            Assert.True(Engine.RunUntil(() => (levelInfo = UnityEngine.Object.FindObjectOfType<SagaLevelInfoUIPopUpController>()) != null && levelInfo.IsShowed, 600));
            Assert.True(map.IsShowed);
            Assert.True(PopUpManagerImpl.instance.isFirstInQueue((int)PopUpType.SagaLevelInfo));

            levelInfo.PlayLevel();
            Assert.True(Engine.RunUntil(() => SceneManager.GetActiveScene().buildIndex == 4, 3000));
            Assert.Equal("Level_0101", LevelManagerImpl.instance.GetCurrentLevelId());
        }
    }
}
