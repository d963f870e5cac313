using Gamelogic.Grids2;
using Newtonsoft.Json;
using TelleFen;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("Engine")]
    public class LevelDataTests
    {
        const string GameDB = @"{
          ""Level"": { ""Level_0001"": { ""gameName"": ""Level 1"", ""gameMode"": ""GameplayDefault"", ""resourcePath"": ""Levels/Level_0001"", ""tileCollectorType"": ""Build"" } },
          ""Tile"": { ""TileRed"": { ""color"": ""Red"", ""type"": ""Normal"" }, ""TileBomb"": { ""color"": ""Red"", ""type"": ""Explosive"" } },
          ""TileExplosive"": { ""TileBomb"": { ""range"": 2, ""delay"": 0.5, ""damage"": 1 } },
          ""WinCondition"": { ""WinCollect"": { ""type"": ""CollectTiles"" } },
          ""WinConditionCollectTiles"": { ""WinCollect"": { ""tileColors"": [""Red""], ""tileTypes"": [""Normal""] } }
        }";

        const string LogicDB = @"{
          ""GameMode"": { ""GameplayDefault"": {} },
          ""GameplayGameMode"": { ""GameplayDefault"": { ""turns"": [""TurnPlayer""], ""winTurn"": ""TurnWin"" } }
        }";

        static DataManagerImpl Load()
        {
            Engine.Reset();
            var data = new GameObject("Managers").AddComponent<DataManagerImpl>();
            data.GameDBJson = new TextAsset(GameDB);
            data.LogicDBJson = new TextAsset(LogicDB);
            data.Init(true);
            return data;
        }

        [Fact]
        public void LevelDataReadsBackFromTheImportedDB()
        {
            var level = Load().GetLevelData("Level_0001");

            Assert.Equal("Level 1", level.gameName);
            Assert.Equal("GameplayDefault", level.gameMode);
            Assert.Equal("Levels/Level_0001", level.resourcePath);
            Assert.Equal(Priravex.BSM.TileCollectorType.Build, level.tileCollectorType);
            Assert.Empty(level.recipesList);
        }

        [Fact]
        public void SubTableRowsPickTheDataSubclass()
        {
            var data = Load();

            Assert.Equal(2f, data.GetTileData("TileBomb").ToExplosiveTileData().range);
            Assert.Null(data.GetTileData("TileRed").ToExplosiveTileData());
            Assert.Null(data.GetTileData("NoSuchTile"));
            Assert.Equal(TileColor.Red, data.GetWinConditionData("WinCollect").ToCollectTilesWinConditionData().tileColors[0]);
            var mode = Assert.IsType<GameplayGameModeData>(data.GetGameModeData("GameplayDefault"));
            Assert.Equal("TurnWin", mode.winTurnId);
        }

        [Fact]
        public void LevelJsonReadsShortKeysAndFindsCellsByGridPoint()
        {
            var level = JsonConvert.DeserializeObject<LevelJson>(@"{ ""id"": ""Level_0001"",
              ""levelConfig"": { ""sId"": ""StageDefault"", ""mxM"": 25, ""wC"": [ { ""id"": ""WinCollect"", ""amount"": 10 } ] },
              ""boardDataList"": [ { ""boardId"": ""Board1"", ""config"": { ""rows"": 8, ""columns"": 9 },
                ""spawnSettings"": { ""availableTiles"": [ { ""tileId"": ""TileRed"" }, { ""tileId"": ""TileRed"" }, { ""tileId"": ""TileBlue"" } ] },
                ""cells"": [ { ""id"": ""CellDefault"", ""boardPosition"": { ""value"": { ""x"": 2, ""y"": 3 } }, ""configurations"": [ { ""configId"": ""A"", ""tileId"": ""TileRed"" } ] } ] } ] }");

            Assert.Equal(25, level.levelConfig.totalMoves);
            Assert.Equal(10, level.levelConfig.winConditions[0].amount);
            var board = level.boardDataList[0];
            Assert.Equal("TileRed", board.GetCellJson(new GridPoint2(2, 3)).configurations[0].tileId);
            Assert.Null(board.GetCellJson(new GridPoint2(3, 2)));
            Assert.Equal(new[] { "TileRed", "TileBlue" }, board.spawnSettings.getAvailableTilesIds());
        }
    }
}
