using System;

namespace Priravex.BSM
{
    public class PlayerDailyRewardChecker : PlayerCheckerController
    {
        public static event Action<PlayerData, TimeSpan> OnPlayerDailyRewardChanged;

        public PlayerDailyRewardChecker() : base() { }

        /// <summary>
        /// A stamp below 0 means nothing was claimed since the last reset. The rewards reset on the
        /// first day after the last claim; otherwise the next slot (the one whose index equals the
        /// completed count) opens activeTime hours after that claim.
        /// </summary>
        public override void Refresh()
        {
            if (_data != null && _data.state != null && _data.dailyRewards != null && _data.dailyRewards.Count > 0 && _data.state.lastCompleteDailyMissionTimeStamp >= 0)
            {
                // The stamp holds UTC ticks, as DailyRewardUIController.Collect writes it.
                DateTime lastCompleted = new DateTime(_data.state.lastCompleteDailyMissionTimeStamp);
                DateTime timeNow = DateTime.UtcNow;

                if (lastCompleted.Date < timeNow.Date)
                {
                    PlayerManager.instance.ResetCurrentPlayerDailyRewards(true);
                    return;
                }

                int completed = PlayerManager.instance.GetDailyRewardsCompleted();
                foreach (var reward in _data.dailyRewards)
                {
                    if (reward != null && reward.index == completed)
                    {
                        // A time of zero or less tells listeners the slot can be claimed.
                        OnPlayerDailyRewardChanged?.Invoke(_data, lastCompleted.AddHours(reward.activeTime) - timeNow);
                        break;
                    }
                }
            }
        }
    }
}
