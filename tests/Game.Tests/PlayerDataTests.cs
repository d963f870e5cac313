using Newtonsoft.Json;
using Priravex.BSM;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("Engine")]
    public class PlayerDataTests
    {
        const string GameDB = @"{
          ""Player"": { ""PlayerLocal"": { ""gameName"": ""Local"" } },
          ""PlayerState"": { ""PlayerLocal"": { ""lives"": 5, ""maxLives"": 5 } },
          ""PlayerEconomy"": { ""PlayerLocal"": { ""softCoins"": 150 } },
          ""PlayerLevel"": { ""pl2"": { ""playerId"": ""PlayerLocal"", ""levelId"": ""Level_0010"", ""score"": 90 },
                             ""pl1"": { ""playerId"": ""PlayerLocal"", ""levelId"": ""Level_0002"", ""score"": 300, ""isCompleted"": true } },
          ""PlayerPlace"": { ""pp1"": { ""playerId"": ""PlayerLocal"", ""placeId"": ""PlaceSpain"", ""state"": ""Unlocked"", ""recipes"": [""RecipePaella""] } },
          ""PlayerSpecialOffer"": { ""ps1"": { ""playerId"": ""PlayerLocal"", ""specialOfferId"": ""Offer1"", ""shownTimestamp"": ""12"" } },
          ""PlayerSpecialOfferState"": { ""pss1"": { ""playerId"": ""PlayerLocal"", ""specialOfferId"": ""Offer1"", ""state"": ""Shown"" } }
        }";

        static PlayerData LoadFirstPlayer()
        {
            Engine.Reset();
            var data = new GameObject("Managers").AddComponent<DataManagerImpl>();
            data.GameDBJson = new TextAsset(GameDB);
            data.LogicDBJson = new TextAsset("{}");
            data.Init(true);
            return data.GetPlayersData()[0];
        }

        [Fact]
        public void FirstPlayerIsBuiltFromThePlayerTables()
        {
            var player = LoadFirstPlayer();

            Assert.Equal("PlayerLocal", player.id);
            Assert.Equal(5, player.state.lives);
            Assert.Equal(150f, player.economy.softCoins);
            Assert.Equal(ContentState.Unlocked, player.places[0].state);
            Assert.True(player.places[0].HasRecipe("RecipePaella"));
            Assert.Equal(PlayerSpecialOfferState.Shown, player.specialOffers.specialOffers[0].state);
            Assert.Equal(12L, player.specialOffers.specialOffers[0].shownTimestamp);
        }

        [Fact]
        public void SavedJsonReadsBackWithLevelsInIndexOrder()
        {
            var player = LoadFirstPlayer();
            player.levels.Sort(PlayerLevelData.CreateComparerByLevelIndex());

            var saved = JsonUtility.FromJson<PlayerData>(JsonUtility.ToJson(player));
            var remote = JsonConvert.DeserializeObject<PlayerData>(JsonConvert.SerializeObject(player));

            Assert.Equal(new[] { "Level_0002", "Level_0010" }, saved.levels.ConvertAll(l => l.levelId));
            Assert.Equal(300f, remote.levels[0].score);
            Assert.Equal("RecipePaella", remote.places[0].recipes[0].id);
        }
    }
}
