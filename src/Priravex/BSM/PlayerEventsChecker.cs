using System;

namespace Priravex.BSM
{
    public class PlayerEventsChecker : PlayerCheckerController
    {
        public static event Action<PlayerData, string, TimeSpan> OnPlayerActiveEventTimerChange;
        public static event Action<PlayerData, string, TimeSpan> OnPlayerPreviousEventTimerChange;
        public static event Action<PlayerData, string, TimeSpan> OnPlayerInWeekEventTimerChange;
        public static event Action<PlayerData, TimeSpan> OnPlayerThreeStarsEventTimerChange;
        public static event Action<PlayerData, TimeSpan> OnPlayerThreeStarsEventPreviousTimerChange;

        public PlayerEventsChecker() : base() { }

        public override void Refresh()
        {
            if (_data != null)
            {
                RefreshRemoteEvents();
                RefreshThreeStarsEvent();
            }
        }

        /// <summary>
        /// Listed events send the time to their start while it is ahead, then the time to their
        /// end; events coming within the week send the time to their start. Dates are parsed and
        /// compared with UTC now as RemoteEventManagerImpl does.
        /// </summary>
        protected void RefreshRemoteEvents()
        {
            DateTime timeNow = DateTime.UtcNow;
            var activeEvents = RemoteEventManager.instance.GetActiveEvents();
            if (activeEvents != null)
            {
                foreach (var gameEvent in activeEvents)
                {
                    if (gameEvent == null || string.IsNullOrEmpty(gameEvent.startDate) || string.IsNullOrEmpty(gameEvent.endDate))
                    {
                        continue;
                    }
                    DateTime startDate = Convert.ToDateTime(gameEvent.startDate);
                    DateTime endDate = Convert.ToDateTime(gameEvent.endDate);
                    if (timeNow < startDate)
                    {
                        OnPlayerPreviousEventTimerChange?.Invoke(_data, gameEvent.id, startDate - timeNow);
                    }
                    else if (timeNow < endDate)
                    {
                        OnPlayerActiveEventTimerChange?.Invoke(_data, gameEvent.id, endDate - timeNow);
                    }
                }
            }

            var commingEvents = RemoteEventManager.instance.GetCommingEvent();
            foreach (var remoteEvent in commingEvents)
            {
                OnPlayerInWeekEventTimerChange?.Invoke(_data, remoteEvent.id, Convert.ToDateTime(remoteEvent.startDate) - timeNow);
            }
        }

        /// <summary>
        /// The stamps are DateTime ticks; a stamp of -1 or 0 means no event was set up. After the
        /// end the time to the next week's start is sent, and once seven days have passed since
        /// the start the event is replaced, as ThreeStarsEventManagerImpl does on Init.
        /// </summary>
        protected void RefreshThreeStarsEvent()
        {
            var threeStars = _data.threeStarEvent;
            if (threeStars != null && threeStars.startTimeStamp > 0)
            {
                DateTime timeNow = DateTime.UtcNow;
                DateTime startDate = new DateTime(threeStars.startTimeStamp);
                DateTime endDate = new DateTime(threeStars.endTimeStamp);
                DateTime nextStartDate = startDate.AddDays(7);
                if (timeNow < startDate)
                {
                    OnPlayerThreeStarsEventPreviousTimerChange?.Invoke(_data, startDate - timeNow);
                }
                else if (timeNow < endDate)
                {
                    OnPlayerThreeStarsEventTimerChange?.Invoke(_data, endDate - timeNow);
                }
                else if (timeNow < nextStartDate)
                {
                    OnPlayerThreeStarsEventPreviousTimerChange?.Invoke(_data, nextStartDate - timeNow);
                }
                else if (ThreeStarsEventManager.instance.IsEventsEnable())
                {
                    PlayerManager.instance.AddOrReplaceCurrentPlayerThreeStarsEvent(true);
                }
            }
        }
    }
}
