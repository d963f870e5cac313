using System.Linq;
using Newtonsoft.Json.Linq;
using Priravex.Common.UI;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    /// <summary>The home screen's star chest, the missions pop-up's daily rewards and the rate-app comment, on the shipped data.</summary>
    public class MetaRewardsFlowTests
    {
        /// <summary>Splash to home for a returning player who has won the given levels with three stars each.</summary>
        static void HomeAfterWinning(params string[] levelIds)
        {
            Start.Splash("metarewards", 1);
            foreach (var levelId in levelIds)
                PlayerManagerImpl.instance.AddLevelCompletedToCurrentPlayer(levelId, 500, 3, true);
            Start.Play(2);
            Engine.RunFrames(300);
        }

        [Fact]
        public void ThreeStarsFillTheFirstStarChestWhichOpensItsCoins()
        {
            HomeAfterWinning("Level_0001");
            var players = PlayerManagerImpl.instance;
            Assert.Single(players.GetCurrentPlayerMetaRewards(MetaRewardSystem.Star));
            float coins = players.GetCurrentPlayerEconomy().softCoins;

            Object.FindObjectOfType<StarMissionUIController>().OpenReward();
            // Its cards open by themselves, then its summary, which Continue closes once shown for showResumeTime.
            var chest = Start.Shown<OpenRewardUIPopUpController>();
            Engine.RunFrames(60 * 15);
            chest.Continue();
            Assert.False(chest.IsShowed);

            Assert.Empty(players.GetCurrentPlayerMetaRewards(MetaRewardSystem.Star));
            Assert.True(players.GetCurrentPlayerEconomy().softCoins >= coins + 50);
            Assert.Equal("starMission02", players.GetPlayerCurrentStarMission(players.currentPlayerId).missionId);
        }

        [Fact]
        public void TwoStarsOpenTheCommentFormWhoseTypedCommentIsSent()
        {
            HomeAfterWinning("Level_0001");
            Object.FindObjectOfType<RateAppUIPopUpController>().Rate(2);
            var form = Start.Shown<SendCommentUIPopUpController>();

            form.inputField.text = "More pasta levels";
            form.inputField.DeactivateInputField();
            form.SendEmail();

            var sent = DeltaDNA.DDNA.Instance.RecordedEvents.Last(e => e.Name == "feedbackSent");
            Assert.Equal("More pasta levels", sent.Parameters["feedback1"]);
            Assert.Equal(2, sent.Parameters["starsRated"]);
        }

        [Fact]
        public void TheFirstDailyRewardOfTheMissionsPopUpGivesItsMissionPoints()
        {
            HomeAfterWinning("Level_0001", "Level_0002", "Level_0003");
            Object.FindObjectOfType<MetaMissionUIButtonController>().ShowMissions();
            Start.Shown<MissionUIPopUpController>();

            Object.FindObjectsOfType<DailyRewardUIController>().First(r => r.collectButton.activeSelf).Collect();

            var player = PlayerManagerImpl.instance.GetCurrentPlayerData();
            Assert.Equal(5, player.state.missionPoints);
            Assert.True(player.dailyRewards[0].isCompleted);
            Assert.False(player.dailyRewards[1].isCompleted);
            // The points fly to the chest's bar and the flight ends.
            Assert.True(Engine.RunUntil(() => MissionUIPopUpController.ChangingMissionPopUp, 600));
            Assert.True(Engine.RunUntil(() => !MissionUIPopUpController.ChangingMissionPopUp && Object.FindObjectOfType<MissionPointAddedEffectController>() == null, 600));
            Assert.Empty(Engine.errors);
        }

        /// <summary>Collect_Any_10 as a daily quest that lasts a day (the shipped data gives no tier a time): the player's, of two
        /// days ago, runs out while the missions pop-up is open, and the next one comes for free: no coins go, no mission is
        /// skipped or swapped.</summary>
        [Fact]
        public void ANewDailyQuestComesForFreeWhileTheMissionsPopUpIsOpen()
        {
            Start.Splash("dailyquest", 1);
            foreach (var levelId in new[] { "Level_0001", "Level_0002", "Level_0003" })
                PlayerManagerImpl.instance.AddLevelCompletedToCurrentPlayer(levelId, 500, 3, true);
            var db = JObject.Parse(Resources.Load<TextAsset>("GameDB").text);
            db["MissionTier"]["Any10"]["timeToAccomplish"] = 24;
            Priravex.BSM.DataManagerImpl.instance.GameDBJson = new TextAsset(db.ToString());
            Start.Play(2);
            Engine.RunFrames(300);
            Object.FindObjectOfType<MetaMissionUIButtonController>().ShowMissions();
            Start.Shown<MissionUIPopUpController>();
            var players = PlayerManagerImpl.instance;
            var player = players.GetCurrentPlayerData();
            var missions = player.missions.metaMissions.ConvertAll(m => m.id);
            float coins = players.GetCurrentPlayerEconomy().softCoins;

            var quest = player.missions.dailyQuestMissions;
            quest.id = "Collect_Any_10";
            quest.tierId = "Any10";
            quest.startedTimestamp = System.DateTime.Today.AddDays(-2).Ticks;
            Engine.RunFrames(120);

            Assert.Equal("Collect_Red_500", player.missions.dailyQuestMissions.id);
            Assert.Equal(coins, players.GetCurrentPlayerEconomy().softCoins);
            Assert.Equal(0, player.state.missionsSkipped);
            Assert.Equal(missions, player.missions.metaMissions.ConvertAll(m => m.id));
        }

        [Fact]
        public void GoingToTheBackgroundWithNewMissionsSchedulesNoRewardToCollect()
        {
            // Missions open at level 3: the player gets new ones.
            HomeAfterWinning("Level_0001", "Level_0002");
            Assert.NotEmpty(PlayerManagerImpl.instance.GetCurrentPlayerAllActiveMetaMissions());
            var console = System.Console.Out;
            var log = new System.IO.StringWriter();
            System.Console.SetOut(log);
            try { Engine.SendApplicationPause(true); }
            finally { System.Console.SetOut(console); }

            Assert.Contains("ScheduleNotification(", log.ToString());
            Assert.DoesNotContain("You have a mission reward to collect.", log.ToString());
        }
    }
}
