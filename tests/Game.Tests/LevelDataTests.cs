namespace Game.Tests
{
    public class LevelDataTests
    {
        const string GameDB = @"{
          ""Tile"": { ""TileRed"": { ""color"": ""Red"", ""type"": ""Normal"" }, ""TileBomb"": { ""color"": ""Red"", ""type"": ""Explosive"" } },
          ""TileExplosive"": { ""TileBomb"": { ""range"": 2, ""delay"": 0.5, ""damage"": 1 } },
          ""WinCondition"": { ""WinCollect"": { ""type"": ""CollectTiles"" } },
          ""WinConditionCollectTiles"": { ""WinCollect"": { ""tileColors"": [""Red""], ""tileTypes"": [""Normal""] } }
        }";

        const string LogicDB = @"{
          ""GameMode"": { ""GameplayDefault"": {} },
          ""GameplayGameMode"": { ""GameplayDefault"": { ""turns"": [""TurnPlayer""], ""winTurn"": ""TurnWin"" } }
        }";

        [Fact]
        public void SubTableRowsPickTheDataSubclass()
        {
            var data = Start.Data(GameDB, LogicDB);

            Assert.Equal(2f, data.GetTileData("TileBomb").ToExplosiveTileData().range);
            Assert.Null(data.GetTileData("TileRed").ToExplosiveTileData());
            Assert.Null(data.GetTileData("NoSuchTile"));
            Assert.Equal(TileColor.Red, data.GetWinConditionData("WinCollect").ToCollectTilesWinConditionData().tileColors[0]);
            var mode = Assert.IsType<GameplayGameModeData>(data.GetGameModeData("GameplayDefault"));
            Assert.Equal("TurnWin", mode.winTurnId);
        }
    }
}
