using System;
using System.Collections.Generic;
using TelleFen;
using Xunit;

namespace Game.Tests
{
    public class GameDBTests
    {
        const string Json = @"{
          ""Level"": { ""Level_0001"": { ""gameName"": ""Level 1"", ""resourcePath"": ""Levels/Level_0001"", ""recipesList"": [""pizza""], ""tileCollectorType"": ""Build"" } },
          ""Recipe"": { ""pizza"": {} },
          ""Shape"": { ""TileShapeDefault"": { ""offsets"": [ { ""x"": 0, ""y"": 0 }, { ""x"": 1, ""y"": 0.5 } ] } },
          ""Tile"": {
            ""TileRed"": { ""color"": ""Red"", ""type"": 1, ""health"": 2, ""shapeId"": ""TileShapeDefault"" },
            ""TileLost"": { ""color"": ""Blue"", ""soundConfig"": ""NoSuchSound"" }
          }
        }";

        static ZalvaNex.GameDB Load(string json, out Exception error)
        {
            var db = new ZalvaNex.GameDB("gameDB");
            bool loaded = false;
            db.OnDBLoaded += () => loaded = true;
            error = db.Import(json, true);
            Assert.Equal(error == null, loaded);
            return db;
        }

        [Fact]
        public void ImportedRowsReadBackThroughTheGetters()
        {
            var db = Load(Json, out var error);
            Assert.Null(error);

            var level = db.LevelTable.GetByKey("Level_0001");
            Assert.Equal("Levels/Level_0001", level.resourcePathVal);
            Assert.Equal(Priravex.BSM.TileCollectorType.Build, level.tileCollectorTypeVal);
            Assert.Equal("pizza", level.recipesListVal[0].Name);

            var tile = db.TileTable.GetByKey("TileRed");
            Assert.Equal(TileColor.Red, tile.colorVal);
            Assert.Equal(TileType.Normal, tile.typeVal);
            Assert.Equal(2f, tile.healthVal);
            Assert.False(tile.isDetachableVal);
            Assert.Null(tile.soundConfigVal);
            Assert.Equal(new UnityEngine.Vector2(1, 0.5f), tile.shapeIdVal.offsetsVal[1]);
        }

        [Fact]
        public void MissingReferencedRowFailsInTheGetter()
        {
            var tile = Load(Json, out _).TileTable.GetByKey("TileLost");
            Assert.Throws<KeyNotFoundException>(() => tile.soundConfigVal);
        }

        [Fact]
        public void BrokenJsonIsReturnedAndNotAnnounced()
        {
            Load("{ \"Tile\": ", out var error);
            Assert.NotNull(error);
        }
    }
}
