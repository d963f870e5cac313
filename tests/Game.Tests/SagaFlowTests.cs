using Priravex.BSM.UI;
using Priravex.Common.UI;
using UnityEngine.SceneManagement;

namespace Game.Tests
{
    public class SagaFlowTests
    {
        [Fact]
        public void TheSagaMapOpensItsNextLevelOverTheMapAndPlaysItInTheSagaScene_AWinCountsOnTheRecipesMapOnlyAndItsNextLevelPlaysThere_LostItsPopUpNamesIt()
        {
            Start.Splash("saga", 1);
            Start.Play(2);
            Engine.RunFrames(120);

            // A player on Level_0002; the recipe's saga is open (as its level mission opens it) with none of its levels won.
            var players = PlayerManagerImpl.instance;
            players.AddLevelCompletedToCurrentPlayer("Level_0001", 500, 3, true);
            players.SetCurrentPlayerRecipeAvailable("Spaghetti");
            players.AddExtraMapLevelToPlayer(players.currentPlayerId, "MapSpaghetti", "Level_0101", false, false);
            MetaGameManagerImpl.instance.CurrentMetaGameGameMode.ShowSagaMapPanel(RecipeManagerImpl.instance.GetRecipeData("Spaghetti"));
            Engine.RunFrames(60);

            var map = UnityEngine.Object.FindObjectOfType<MetaMapUIController>();
            map.PlaySagaLevel();
            var levelInfo = Start.Shown<SagaLevelInfoUIPopUpController>();
            Assert.True(map.IsShowed);
            Assert.True(PopUpManagerImpl.instance.isFirstInQueue((int)PopUpType.SagaLevelInfo));

            levelInfo.PlayLevel();
            Assert.True(Engine.RunUntil(() => SceneManager.GetActiveScene().buildIndex == 4, 3000));
            Assert.Equal("Level_0101", LevelManagerImpl.instance.GetCurrentLevelId());

            // Won: the level counts on the recipe's map, which shows again, the win's messages gone as under the result;
            // the main map stays on Level_0002.
            var game = global::Contexts.sharedInstance.game;
            Start.WaitForMove();
            foreach (var condition in game.GetGroup(GameMatcher.AllOf(GameMatcher.WinCondition, GameMatcher.Active)).GetEntities())
                game.CreateEntity().AddWinConditionUpdate(condition, -condition.amount.value);
            Start.Shown<MetaMapUIController>();
            Assert.DoesNotContain(UnityEngine.Object.FindObjectsOfType<MessageUIPopUpController>(), m => m.IsShowed);
            Assert.True(players.GetCurrentPlayerExtraMapLevelData("Level_0101", "MapSpaghetti").isCompleted);
            Assert.Equal("Level_0002", players.GetCurrentPlayerCurrentLevelId());
            Assert.Equal(new[] { "Level_0001" }, players.GetCurrentPlayerLevels().ConvertAll(l => l.levelId));

            // The map's next level plays in the same scene, from a score of 0, the map gone.
            map = UnityEngine.Object.FindObjectOfType<MetaMapUIController>();
            map.PlaySagaLevel();
            Start.Shown<SagaLevelInfoUIPopUpController>().PlayLevel();
            Start.WaitForMove();
            Assert.Equal("Level_0102", game.level.levelId);
            Assert.False(map.IsShowed);
            Assert.Equal(0f, ScoreManagerImpl.instance.CurrentScore);

            // Its last move lands unmatched, the continue is declined: the lost level's pop-up names the level in play.
            global::Contexts.sharedInstance.gameState.ReplaceMoves(1);
            Start.Shoot(883, 1427);
            Start.Shown<ContinueLoseUIPopUpController>().Continue();
            Assert.EndsWith("102", Start.Shown<LevelInfoUIPopUpController>(PopUpType.LoseLevel).levelName.text);
            var running = UnityEngine.Object.FindObjectOfType<GameController>();
            running.FinishGame();
            running.CleanAll();
        }
    }
}
