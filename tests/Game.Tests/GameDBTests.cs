using System;
using System.Collections.Generic;
using Xunit;

namespace Game.Tests
{
    public class GameDBTests
    {
        const string Json = @"{ ""Tile"": { ""TileLost"": { ""color"": ""Blue"", ""soundConfig"": ""NoSuchSound"" } } }";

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
