using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;
using Amazon;
using Amazon.DynamoDBv2;
using Amazon.DynamoDBv2.Model;
using Amazon.Runtime;
using ElmeNex.Neuron;
using ElmeNex.Neuron.Internal;
using Newtonsoft.Json;
using LoginService;
using UnityEngine.Networking;

namespace Game.Tests
{
    /// <summary>Runs against the local DynamoDB-compatible server that .ci/dynamodb.sh starts (setting AWS_ENDPOINT_URL_DYNAMODB).</summary>
    public class RemoteDataTests
    {
        sealed class DynamoFactAttribute : FactAttribute
        {
            public DynamoFactAttribute()
            {
                if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("AWS_ENDPOINT_URL_DYNAMODB")))
                    Skip = "no local DynamoDB: AWS_ENDPOINT_URL_DYNAMODB is not set (source .ci/dynamodb.sh)";
            }
        }

        static void RunUntil(Func<bool> done)
        {
            var clock = Stopwatch.StartNew();
            while (!done() && clock.Elapsed < TimeSpan.FromSeconds(20)) { Engine.Step(1f / 60f); Thread.Sleep(5); }
            Assert.True(done());
        }

        static Dictionary<string, AttributeValue> ReadItem(string table, string id) =>
            new AmazonDynamoDBClient(new BasicAWSCredentials("local", "local"), RegionEndpoint.EUWest1)
                .GetItemAsync(table, new Dictionary<string, AttributeValue> { { "id", new AttributeValue(id) } }).Result.Item;

        [DynamoFact]
        public void NeuronSavesAnalyticsIdsUnderTheIdentityTheLoginServiceAnswers()
        {
            Engine.Reset();
            UnityWebRequest.servers["http://login.test/players/"] = NeuronLoginService.Answer;
            var config = ScriptableObject.CreateInstance<GGNeuronConfigData>();
            JsonUtility.FromJsonOverwrite("{\"_loginServiceUrl\":\"http://login.test/players/\"}", config);
            var neuron = GGNeuron.Instance.gameObject;
            Amazon.UnityInitializer.AttachToGameObject(neuron);
            string idfa = "device-" + Guid.NewGuid().ToString("N");

            var credentials = new GGNeuronCredentials(idfa, config);
            string identity = null;
            credentials.GetIdentityIdAsync(r => identity = r.Exception == null ? r.Response : r.Exception.Message);
            RunUntil(() => identity != null);
            Assert.Equal("local:" + idfa, identity);

            var dynamo = neuron.AddComponent<GGNeuronDynamo>();
            dynamo.Initialize(credentials, config, idfa);
            foreach (string id in new[] { "ddna-1", "ddna-2", "ddna-1" })
            {
                bool? saved = null;
                dynamo.SaveAnalyticsID(new AnalyticsPlatformData { platform = AnalyticsPlatform.DeltaDNA, id = id }, ok => saved = ok);
                RunUntil(() => saved != null);
                Assert.True(saved);
            }

            var item = ReadItem("neuron-dev", identity);
            Assert.Equal(idfa, item["idfa"].S);
            Assert.Equal("[{\"platform\":0,\"id\":\"ddna-1\"},{\"platform\":0,\"id\":\"ddna-2\"}]", item["analyticsIDsJson"].S);
        }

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

        [DynamoFact]
        public void ALoginSyncsThePlayerToUsersUnderTheFacebookIdAndSendsLaterSaves()
        {
            Start.Managers("login");
            var players = Singleton<PlayerManagerImpl>.instance;
            string userId = "fb-" + Guid.NewGuid().ToString("N");
            // The test's own call: a Facebook session kept on the device, so the login succeeds.
            Facebook.Unity.AccessToken.CurrentAccessToken = new Facebook.Unity.AccessToken("token-" + userId, userId);
            try
            {
                bool synced = false;
                Action onSynced = () => synced = true;
                AuthenticationManagerImpl.OnSyncSuccess += onSynced;
                Singleton<AuthenticationManagerImpl>.instance.Login(false);
                RunUntil(() => synced);
                AuthenticationManagerImpl.OnSyncSuccess -= onSynced;

                Assert.Equal(PlayerManagerImpl.REMOTE_PLAYER_ID, players.currentPlayerId);
                var saved = JsonConvert.DeserializeObject<PlayerData>(ReadItem("Users", userId)["userData"].S);
                Assert.Equal(players.GetCurrentPlayerEconomy().softCoins, saved.economy.softCoins);

                players.AddMoneyToCurrentPlayer(100, 0);
                players.SaveCurrentPlayerData();
                RunUntil(() => JsonConvert.DeserializeObject<PlayerData>(ReadItem("Users", userId)["userData"].S).economy.softCoins == saved.economy.softCoins + 100);
            }
            finally
            {
                Facebook.Unity.AccessToken.CurrentAccessToken = null;
            }
        }
    }
}
