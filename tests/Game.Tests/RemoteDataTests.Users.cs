using System;
using System.Collections.Generic;
using Priravex.BSM;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class RemoteDataTests
    {
        [DynamoFact]
        public void RemoteDBManagerSavesAPlayerToUsersAndLoadsItBack()
        {
            Engine.Reset();
            var saving = new GameObject("remote").AddComponent<RemoteDBManagerImpl>();
            saving.Init();
            string userId = "user-" + Guid.NewGuid().ToString("N");
            saving.SetUserId(userId);
            var player = new PlayerData { id = userId, levels = new List<PlayerLevelData> {
                new PlayerLevelData { stars = 3, isCompleted = true }, new PlayerLevelData { stars = 2, isCompleted = true } } };
            RemoteUserData sent = null;
            Action<RemoteUserData> onSent = data => sent = data;
            IRemoteDBController.OnUserDataSendSuccess += onSent;
            saving.SendPlayerData(player);
            RunUntil(() => sent != null);
            IRemoteDBController.OnUserDataSendSuccess -= onSent;
            UnityEngine.Object.DestroyImmediate(saving.gameObject);

            var item = ReadItem("Users", userId);
            Assert.Equal("5", item["stars"].N);
            Assert.Equal("3", item["maxLevelIndex"].N);
            Assert.Equal(RemoteUserData.DEFAULT_STATUS, item["status"].S);

            var loading = new GameObject("remote").AddComponent<RemoteDBManagerImpl>();
            loading.Init();
            loading.FetchUserData(userId);
            RunUntil(() => loading.GetUserData(userId) != null);
            var loaded = loading.GetPlayerDataFromRemoteUserData(loading.GetUserData(userId));
            Assert.Equal(userId, loaded.id);
            Assert.Equal(player.updateTimestamp, loaded.updateTimestamp);
            Assert.Equal(5, loaded.leaderboard.stars);
            Assert.Equal(2, loaded.levels.Count);
        }
    }
}
