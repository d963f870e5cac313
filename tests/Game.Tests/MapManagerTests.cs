namespace Game.Tests
{
    public class MapManagerTests
    {
        [Fact]
        public void LevelsFollowTheMapFileInOrderWithTheirPlaceAndDifficulty()
        {
            Start.Data(@"{ ""Map"": { ""MapDefault"": { ""resourcePath"": ""Maps/MapDefault"" }, ""MapLost"": { ""resourcePath"": ""Maps/None"" } } }");
            Resources.Register("Maps/MapDefault", new TextAsset(@"{ ""places"": [
                { ""placeId"": ""Mexico"", ""levels"": [ { ""levelId"": ""Level_0001"" }, { ""levelId"": ""Level_0002"", ""difficulty"": 1 } ] },
                { ""placeId"": ""Spain"", ""levels"": [ { ""levelId"": ""Level_0003"" } ] } ] }"));
            var maps = MapManagerImpl.instance;
            maps.Init(true);

            Assert.Equal(3, maps.GetAllMapLevels("MapDefault").Count);
            Assert.Equal("Level_0001", maps.GetDefaultMapNextLevel("MapDefault", null).levelId);
            Assert.Equal("Level_0003", maps.GetNextLevel("MapDefault", "Level_0002").levelId);
            Assert.Null(maps.GetNextLevel("MapDefault", "Level_0003"));
            Assert.Equal("Level_0003", maps.GetLastLevel("MapDefault").levelId);
            Assert.Equal("Spain", maps.GetMapLevelPlace("MapDefault", "Level_0003").placeId);
            Assert.Equal(1, maps.GetLevelDifficulty("MapDefault", "Level_0002"));
            Assert.Equal(0, maps.GetLevelDifficulty("MapDefault", "Level_0001"));
            Assert.Null(maps.GetAllMapLevels("MapLost"));
            Assert.Null(maps.GetFirstLevel("NoSuchMap"));
        }
    }
}
