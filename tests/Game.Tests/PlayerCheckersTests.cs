/*
 * Runs the lives and daily-reward checkers on hand-built player data, without a scene flow.
 * Checker builds a fresh managers object holding a player manager whose only player is that data,
 * then adds the checker; the nested subclasses exist so a test can set the manager's players and
 * current id, and point a checker's _data at the data before calling its Refresh.
 */
using System;
using System.Collections.Generic;

namespace Game.Tests
{
    public class PlayerCheckersTests
    {
        class Players : PlayerManagerImpl
        {
            public void Set(PlayerData data) { players = new Dictionary<string, PlayerData> { [data.id] = data }; currentPlayerId = data.id; }
        }

        class RewardChecker : PlayerDailyRewardChecker
        {
            public void Check(PlayerData data) { _data = data; Refresh(); }
        }

        class LivesChecker : PlayerLivesChecker
        {
            public void Check(PlayerData data) { _data = data; Refresh(); }
        }

        /// <summary>The managers' object with the player manager, holding data as its one player, and the checker T.</summary>
        static T Checker<T>(PlayerData data) where T : Component
        {
            Engine.Reset();
            var go = new GameObject("Managers");
            var players = go.AddComponent<Players>();
            var checker = go.AddComponent<T>();
            players.Set(data);
            return checker;
        }

        [Fact]
        public void LivesRefillOnePerIntervalAndTheLastLostStampMovesOn()
        {
            // 2000 seconds ago with an 1800-second interval is one whole interval: lives go from 2
            // to 3, and the stamp moves forward by exactly 1800 seconds, leaving 200 seconds
            // already counted toward the next life.
            var lost = DateTime.UtcNow.AddSeconds(-2000);
            var data = new PlayerData { id = PlayerManagerImpl.LOCAL_PLAYER_ID };
            data.state.lives = 2;
            data.state.maxLives = 5;
            data.state.timeBetweenLives = 1800;
            data.state.lastLostLiveTimeStamp = lost.ToFileTimeUtc();

            Checker<LivesChecker>(data).Check(data);
            Assert.Equal(3, data.state.lives);
            Assert.Equal(lost.AddSeconds(1800).ToFileTimeUtc(), data.state.lastLostLiveTimeStamp);
        }

        [Fact]
        public void DailyRewardsCountDownToTheNextSlotAndResetOnANewDay()
        {
            var data = new PlayerData { id = PlayerManagerImpl.LOCAL_PLAYER_ID, dailyRewards = new List<PlayerDailyRewardData> {
                new PlayerDailyRewardData { index = 0, isCompleted = true, activeTime = 3 },
                new PlayerDailyRewardData { index = 1, activeTime = 3 } } };
            var checker = Checker<RewardChecker>(data);
            TimeSpan? left = null;
            Action<PlayerData, TimeSpan> onChanged = (p, t) => left = t;
            // The event is static, so the handler comes off in the finally block, or later tests
            // would keep writing into this left.
            PlayerDailyRewardChecker.OnPlayerDailyRewardChanged += onChanged;
            try
            {
                data.state.lastCompleteDailyMissionTimeStamp = DateTime.UtcNow.Ticks;
                checker.Check(data);
                // activeTime 3 with a completion just now leaves about three hours; the range
                // allows for the time spent running the check.
                Assert.InRange(left.Value.TotalHours, 2.9, 3.0);

                left = null;
                // A completion a day ago is a new day: the stamp resets to -1, reward 0 is no
                // longer completed, and no countdown is raised.
                data.state.lastCompleteDailyMissionTimeStamp = DateTime.UtcNow.AddDays(-1).Ticks;
                checker.Check(data);
                Assert.Null(left);
                Assert.Equal(-1, data.state.lastCompleteDailyMissionTimeStamp);
                Assert.False(data.dailyRewards[0].isCompleted);
            }
            finally
            {
                PlayerDailyRewardChecker.OnPlayerDailyRewardChanged -= onChanged;
            }
        }
    }
}
