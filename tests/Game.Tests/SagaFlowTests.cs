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
            Start.FromSplash("saga", 1, 2);
            Engine.RunFrames(120);

            // The main map is past Level_0001; the recipe's saga (on the same map) has none of its levels won.
            var players = PlayerManagerImpl.instance;
            players.AddLevelCompletedToCurrentPlayer("Level_0001", 500, 3);
            players.SetCurrentPlayerRecipeAvailable("Spaghetti");
            players.AddExtraMapLevelToPlayer(players.currentPlayerId, "MapDefault", "Level_0001", false, false);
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
            Assert.Equal("Level_0001", LevelManagerImpl.instance.GetCurrentLevelId());
        }
    }
}
