/*
 * Counts down to the calendar-day reset of the mission video reward. Refresh raises the changed
 * event with the time left, or raises the reset event once that day has passed.
 */
using System;
using UnityEngine;

namespace Priravex.BSM
{
    public class PlayerMissionVideoRewardChecker : PlayerCheckerController
    {
        public static event Action<PlayerData, TimeSpan> OnPlayerVideoMissionChanged;
        public static event Action<PlayerData> OnPlayerVideoMissionReset;

        public PlayerMissionVideoRewardChecker() : base() { }

        public override void Refresh()
        {
            if (_data != null && _data.state != null && _data.state.lastVideoRewardTimeStamp != -1)
            {
                DateTime timeNow = DateTime.UtcNow;
                // The stamp is in ticks, and -1 means none. A reward at 15:00 on one day resets at
                // the following midnight, so at 20:00 the time left is 4 hours.
                DateTime lastVideoRewardTime = new DateTime(_data.state.lastVideoRewardTimeStamp);

                DateTime onlyDate = new DateTime(lastVideoRewardTime.Year, lastVideoRewardTime.Month, lastVideoRewardTime.Day);
                DateTime plus1day = onlyDate.AddDays(1);

                TimeSpan timeLeft = plus1day - timeNow;

                if(timeLeft.TotalSeconds > 0)
                {
                    OnPlayerVideoMissionChanged?.Invoke(_data, timeLeft);
                }
                else
                {
                    OnPlayerVideoMissionReset?.Invoke(_data);
                }
            }
        }

    }
}
