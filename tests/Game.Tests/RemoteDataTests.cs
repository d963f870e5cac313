/*
 * Drives the game through its splash, login and managers, with a DynamoDB-compatible local
 * endpoint behind it, then seeds or reads the tables directly through the AWS SDK to check what
 * the game wrote or loaded. Every id is built from a fresh Guid, so rows left by earlier runs
 * never match a test's queries. The game's remote calls finish asynchronously, so checks poll with
 * RunUntil, which steps the engine on a wall-clock limit. Tests that put a Facebook session on the
 * device clear it in finally, so the next test starts without one.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Amazon;
using Amazon.DynamoDBv2;
using Amazon.DynamoDBv2.Model;
using Amazon.Runtime;
using ElmeNex.Neuron;
using Newtonsoft.Json;

namespace Game.Tests
{
    /// <summary>Runs against the local DynamoDB-compatible server that .ci/dynamodb.sh starts (setting AWS_ENDPOINT_URL_DYNAMODB).</summary>
    public class RemoteDataTests
    {
        /// <summary>
        /// Marks a test as a fact that is reported as skipped, not failed, when the endpoint
        /// variable is empty or unset; the check runs when xunit constructs the attribute.
        /// </summary>
        sealed class DynamoFactAttribute : FactAttribute
        {
            public DynamoFactAttribute()
            {
                if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("AWS_ENDPOINT_URL_DYNAMODB")))
                    Skip = "no local DynamoDB: AWS_ENDPOINT_URL_DYNAMODB is not set (source .ci/dynamodb.sh)";
            }
        }

        /// <summary>
        /// Steps the engine one 60 Hz frame at a time and sleeps 5 ms between steps, so remote
        /// replies get real time to arrive; after 20 seconds it stops, and the final assert calls
        /// done again, so a condition met on the last step still passes.
        /// </summary>
        static void RunUntil(Func<bool> done)
        {
            var clock = Stopwatch.StartNew();
            while (!done() && clock.Elapsed < TimeSpan.FromSeconds(20)) { Engine.Step(1f / 60f); Thread.Sleep(5); }
            Assert.True(done());
        }

        /// <summary>
        /// Builds a new client on each call; the fixed credentials are only what the local server
        /// is sent.
        /// </summary>
        static AmazonDynamoDBClient Dynamo() => new AmazonDynamoDBClient(new BasicAWSCredentials("local", "local"), RegionEndpoint.EUWest1);

        /// <summary>
        /// Looks the row up by its "id" key and blocks on Result, so a failed request surfaces as
        /// an AggregateException in the test.
        /// </summary>
        static Dictionary<string, AttributeValue> ReadItem(string table, string id) =>
            Dynamo().GetItemAsync(table, new Dictionary<string, AttributeValue> { { "id", new AttributeValue(id) } }).Result.Item;

        [DynamoFact]
        public void TheSplashStartsNeuronWhichSavesTheDeltaDNAUserIdInTheDevicesRecord()
        {
            // A device whose advertising id the game stored before: its own, so Neuron's record of it is this test's.
            Start.Splash("neuron", 1);
            // A unique idfa, stored under the game's PlayerPrefs key before the restart, so the
            // second splash reports this device.
            string idfa = "idfa-" + Guid.NewGuid().ToString("N");
            PlayerPrefs.SetString("GG_IdfaManager_IDFA", idfa);
            Start.Again(online: true);

            // Scans instead of reading by key, because the device row's key is not the bare idfa
            // (see the seeded "local:" key in the last test).
            var scan = new ScanRequest("neuron-dev") { FilterExpression = "idfa = :idfa",
                ExpressionAttributeValues = new Dictionary<string, AttributeValue> { { ":idfa", new AttributeValue(idfa) } } };
            List<Dictionary<string, AttributeValue>> records = null;
            // Assigns records inside the lambda, so the assertions below use the scan that finally
            // found the row.
            RunUntil(() => (records = Dynamo().ScanAsync(scan).Result.Items).Count > 0);
            // The two Single checks require exactly one device row and exactly one analytics id in
            // it.
            var saved = Assert.Single(JsonConvert.DeserializeObject<List<AnalyticsPlatformData>>(Assert.Single(records)["analyticsIDsJson"].S));
            Assert.Equal(AnalyticsPlatform.DeltaDNA, saved.platform);
            Assert.Equal(DeltaDNA.DDNA.Instance.UserID, saved.id);
        }

        [DynamoFact]
        public void ALoginWhoseUsersRecordExistsLoadsItIntoThePlayer()
        {
            // The row is seeded before the splash with 1234 coins, so the coin check can only pass
            // if this row was loaded.
            string userId = "fb-" + Guid.NewGuid().ToString("N");
            var player = new PlayerData { id = userId };
            player.economy.softCoins = 1234;
            Dynamo().PutItemAsync("Users", new Dictionary<string, AttributeValue> {
                { "id", new AttributeValue(userId) }, { "userData", new AttributeValue(JsonConvert.SerializeObject(player)) } }).Wait();
            // The test's own call: a Facebook session kept on the device, so the splash logs in again.
            Facebook.Unity.AccessToken.CurrentAccessToken = new Facebook.Unity.AccessToken("token-" + userId, userId);
            try
            {
                Start.Splash("users", 1);

                var players = Singleton<PlayerManagerImpl>.instance;
                // The remote data becomes the current player under REMOTE_PLAYER_ID, not under the
                // Facebook id.
                Assert.Equal(PlayerManagerImpl.REMOTE_PLAYER_ID, players.currentPlayerId);
                Assert.Equal(1234, players.GetCurrentPlayerEconomy().softCoins);
            }
            finally
            {
                Facebook.Unity.AccessToken.CurrentAccessToken = null;
            }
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
                // The handler is kept in a variable so the same delegate can be removed from the
                // static event once the sync is seen.
                Action onSynced = () => synced = true;
                AuthenticationManagerImpl.OnSyncSuccess += onSynced;
                Singleton<AuthenticationManagerImpl>.instance.Login(false);
                RunUntil(() => synced);
                AuthenticationManagerImpl.OnSyncSuccess -= onSynced;

                Assert.Equal(PlayerManagerImpl.REMOTE_PLAYER_ID, players.currentPlayerId);
                // Reads the row written under the Facebook id and compares its coins with the
                // player in memory.
                var saved = JsonConvert.DeserializeObject<PlayerData>(ReadItem("Users", userId)["userData"].S);
                Assert.Equal(players.GetCurrentPlayerEconomy().softCoins, saved.economy.softCoins);

                // Adds 100 soft coins and 0 of the other currency; the save reaches Users later,
                // so the check polls for saved + 100.
                players.AddMoneyToCurrentPlayer(100, 0);
                players.SaveCurrentPlayerData();
                RunUntil(() => JsonConvert.DeserializeObject<PlayerData>(ReadItem("Users", userId)["userData"].S).economy.softCoins == saved.economy.softCoins + 100);
            }
            finally
            {
                Facebook.Unity.AccessToken.CurrentAccessToken = null;
            }
        }

        /// <summary>The three-stars event of a logged-in player who has won 36 levels (Level_0010 below three stars, its
        /// first pick): a friend's better score on Level_0010 is the friends' level, not that of a user with more stars met
        /// in the Users table's star list.</summary>
        [DynamoFact]
        public void AFriendsBetterScoreOnAnEventLevelGoesBeforeAnotherUsers()
        {
            string friendId = "fb-" + Guid.NewGuid().ToString("N"), otherId = "fb-" + Guid.NewGuid().ToString("N");
            // Both users have 100000 points and three stars on Level_0010; the other user's
            // 1000000 stars rank it far above the friend in the stars attribute.
            foreach (var (id, stars) in new[] { (friendId, 1), (otherId, 1000000) })
            {
                var user = new PlayerData { id = id };
                user.levels.Add(new PlayerLevelData { playerId = id, levelId = "Level_0010", score = 100000, stars = 3, isCompleted = true });
                Dynamo().PutItemAsync("Users", new Dictionary<string, AttributeValue> { { "id", new AttributeValue(id) },
                    { "userData", new AttributeValue(JsonConvert.SerializeObject(user)) }, { "status", new AttributeValue(RemoteUserData.DEFAULT_STATUS) },
                    { "stars", new AttributeValue { N = stars.ToString() } } }).Wait();
            }
            Start.Splash("friends", 1);
            // Rewrites the local save before the restart: Level_0001 to Level_0036 won, Level_0010
            // with two stars, and levels[35] (Level_0036) as the last one completed.
            var saved = JsonConvert.DeserializeObject<PlayerData>(PlayerPrefs.GetString("PlayerLocal_data"));
            for (int n = 1; n <= 36; n++)
                saved.levels.Add(new PlayerLevelData { playerId = saved.id, levelId = "Level_" + n.ToString("0000"), score = 300, stars = n == 10 ? 2 : 3, isCompleted = true, timesPlayed = 1 });
            saved.progression.lastCompleteLevel = saved.levels[35];
            saved.progression.currentLevelId = "Level_0037";
            PlayerPrefs.SetString("PlayerLocal_data", JsonConvert.SerializeObject(saved));
            string userId = "fb-" + Guid.NewGuid().ToString("N");
            // The test's own call: a Facebook session kept on the device, so the splash logs in again.
            Facebook.Unity.AccessToken.CurrentAccessToken = new Facebook.Unity.AccessToken("token-" + userId, userId);
            try
            {
                Start.Again(online: true);
                Start.Play(2);
                Engine.RunFrames(60);
                // No Facebook here to list the player's friends: their ids are fetched as the event's manager fetches them.
                Singleton<RemoteDBManagerImpl>.instance.FetchUsers(new List<string> { friendId });

                Func<PlayerThreeStarsEventData> threeStars = () => PlayerManagerImpl.instance.GetCurrentPlayerThreeStarsEvent();
                // Waits for any friend level to be selected; Single then requires exactly one pick
                // for Level_0010.
                RunUntil(() => threeStars().selectedFriendsLevels.Count > 0);
                Assert.Equal(friendId, threeStars().selectedFriendsLevels.Single(l => l.levelId == "Level_0010").friendId);
            }
            finally
            {
                Facebook.Unity.AccessToken.CurrentAccessToken = null;
            }
        }

        [DynamoFact]
        public void ADevicesRecordWithNoAnalyticsIdYetGetsTheDeltaDNAUserIdSaved()
        {
            // The device's record exists already, written by an earlier save of the game's json, with no analytics id.
            Start.Splash("neuron-record", 1);
            string idfa = "idfa-" + Guid.NewGuid().ToString("N");
            PlayerPrefs.SetString("GG_IdfaManager_IDFA", idfa);
            // Seeds the device row under "local:" plus the idfa, with clientJson "{}" and no
            // analyticsIDsJson, before the game starts online.
            Dynamo().PutItemAsync("neuron-dev", new Dictionary<string, AttributeValue> {
                { "id", new AttributeValue("local:" + idfa) }, { "idfa", new AttributeValue(idfa) }, { "clientJson", new AttributeValue("{}") } }).Wait();
            Start.Again(online: true);

            // Polls until the game's write adds analyticsIDsJson to the row.
            RunUntil(() => ReadItem("neuron-dev", "local:" + idfa).ContainsKey("analyticsIDsJson"));
            var saved = Assert.Single(JsonConvert.DeserializeObject<List<AnalyticsPlatformData>>(ReadItem("neuron-dev", "local:" + idfa)["analyticsIDsJson"].S));
            Assert.Equal(DeltaDNA.DDNA.Instance.UserID, saved.id);
            // clientJson is still "{}", so the save added the analytics ids and kept the existing
            // attributes.
            Assert.Equal("{}", ReadItem("neuron-dev", "local:" + idfa)["clientJson"].S);
        }
    }
}
