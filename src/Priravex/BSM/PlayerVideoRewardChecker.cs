/*
 * Restores each video reward a full day after its stamp. Refresh restores and announces the
 * rewards whose day has passed, reports the seconds left for the rest, and raises the checked
 * event once after a non-empty list.
 */
using System;

namespace Priravex.BSM
{
    public class PlayerVideoRewardChecker : PlayerCheckerController
    {
        public static event Action<PlayerData, string> OnPlayerVideoRewardTimeChanged;
        public static event Action<PlayerData, double> OnPlayerVideoRewardTimeReset;
        public static event Action<PlayerData> OnPlayerVideoRewardTimeChecked;

        public PlayerVideoRewardChecker() : base() { }

        public override void Refresh()
        {
            if (_data != null && _data.videoRewards != null && _data.videoRewards.Count > 0)
            {
                foreach (var state in _data.videoRewards)
                {
                    // Entries that are null or lack a positive file-time stamp are skipped.
                    if (state != null && state.timeStamp > 0)
                    {
                        DateTime timeNow = DateTime.UtcNow;
                        DateTime initialDateTime = DateTime.FromFileTimeUtc(state.timeStamp);

                        TimeSpan date = timeNow - initialDateTime;
                        // Days counts whole elapsed days, so restoring needs at least 24 hours: a
                        // reward stamped 23 hours ago gives 0 and reports 3600 seconds left.
                        var dif = date.Days;

                        if (dif > 0)
                        {
                            PlayerManager.instance.RestorePlayerVideoReward(state.videoRewardId, false);
                            OnPlayerVideoRewardTimeChanged?.Invoke(_data, state.videoRewardId);
                        }
                        else 
                        {
                            TimeSpan timeLeft = initialDateTime.AddDays(1) - timeNow;
                            OnPlayerVideoRewardTimeReset?.Invoke(_data, timeLeft.TotalSeconds);
                        }
                    }
                }
                OnPlayerVideoRewardTimeChecked?.Invoke(_data);
            }
        }
    }
}
