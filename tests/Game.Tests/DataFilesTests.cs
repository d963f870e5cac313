using Gamelogic.Grids2;
using TelleFen;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("Engine")]
    public class DataFilesTests
    {
        [Fact]
        public void ShippedDBsLoadAndLevelOneBoardReadsBack()
        {
            Engine.Reset();
            var data = new GameObject("Managers").AddComponent<Priravex.BSM.DataManagerImpl>();
            data.LogicDBJson = Resources.Load<TextAsset>("LogicDB");
            data.GameDBJson = Resources.Load<TextAsset>("GameDB");
            data.Init(true);

            Assert.Null(data.logicDB.Import(data.LogicDBJson.text, false));
            Assert.Null(data.gameDB.Import(data.GameDBJson.text, false));
            var mode = Assert.IsType<GameplayGameModeData>(data.GetGameModeData("GameplayDefault"));
            Assert.Equal(new[] { "TurnSetup", "TurnDefault" }, mode.turns);
            Assert.NotNull(data.GetGameModeData("MetaGameDefault"));
            Assert.NotNull(data.GetPhaseData("WaitForMove"));
            Assert.NotNull(data.GetGameConfigData("default"));
            Assert.Contains(data.GetPlayersData(), p => p.id == "PlayerLocal");

            var level = Singleton<LevelManagerImpl>.instance.GetLevelJson("Level_0001", true);
            var board = level.boardDataList[0];
            Assert.Equal("StageDefault", level.levelConfig.stageId);
            Assert.Equal(4, board.config.rows);
            Assert.Equal("TileRed", board.GetCellJson(new GridPoint2(2, 1)).configurations[0].tileId);
            Assert.Null(board.GetCellJson(new GridPoint2(1, 2)));
        }
    }
}
