using System;

namespace Priravex.BSM
{
    public class PlayerDailyMissionChecker : PlayerCheckerController
    {
        public static event Action<PlayerData, TimeSpan> OnPlayerDailyMissionTimerChange;
        public static event Action<PlayerData, TimeSpan> OnPlayerNextDailyMissionTimerChange;
        public static event Action<PlayerData> OnPlayerDailyMissionTimerReset;

        public PlayerDailyMissionChecker() : base() { }

        /// <summary>
        /// The daily quest runs for its tier's timeToAccomplish hours from its start stamp (the
        /// ticks of the midnight of the day it was made); tiers with no time have no timer. While it
        /// runs the time left is sent, as the wait for the next quest once it is collected. After
        /// that a new quest is made once per day (reset is raised only when one was made); until the
        /// day ends the wait for it is sent.
        /// </summary>
        public override void Refresh()
        {
            if (_data != null && _data.missions != null && _data.missions.dailyQuestMissions != null && !string.IsNullOrEmpty(_data.missions.dailyQuestMissions.id))
            {
                var quest = _data.missions.dailyQuestMissions;
                var tier = GetTier(quest);
                if (tier != null && tier.timeToAccomplish > 0)
                {
                    TimeSpan timeLeft = new DateTime(quest.startedTimestamp).AddHours(tier.timeToAccomplish) - DateTime.UtcNow;
                    if (timeLeft.TotalSeconds > 0)
                    {
                        if (quest.isCollected)
                        {
                            OnPlayerNextDailyMissionTimerChange?.Invoke(_data, timeLeft);
                        }
                        else
                        {
                            OnPlayerDailyMissionTimerChange?.Invoke(_data, timeLeft);
                        }
                    }
                    else if (quest.startedTimestamp < DateTime.Today.Ticks)
                    {
                        MetaMissionManager.instance.GenerateDailyQuestMission();
                        if (_data.missions.dailyQuestMissions != quest)
                        {
                            OnPlayerDailyMissionTimerReset?.Invoke(_data);
                        }
                    }
                    else
                    {
                        OnPlayerNextDailyMissionTimerChange?.Invoke(_data, DateTime.Today.AddDays(1) - DateTime.Now);
                    }
                }
            }
        }

        protected MissionTierData GetTier(PlayerMetaMissionData quest)
        {
            var mission = MetaMissionManager.instance.GetMetaMissionData(quest.id);
            if (mission != null && mission.missionTiers != null)
            {
                foreach (var tier in mission.missionTiers)
                {
                    if (tier != null && tier.id.Equals(quest.tierId))
                    {
                        return tier;
                    }
                }
            }
            return null;
        }
    }
}
