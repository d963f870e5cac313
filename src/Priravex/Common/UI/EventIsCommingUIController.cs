/*
 * Counts down to an event through its timer view. It listens to the static in-week ticks from
 * PlayerEventsChecker and passes the span in seconds to activeTime when the tick's event id equals
 * the one given to SetData.
 */
using Priravex.BSM;
using System;
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Priravex.Common.UI
{
    public class EventIsCommingUIController : UIController
    {
        public TimerUIController activeTime;

        /// <summary>
        /// Compared with each tick's id; while it is null, only a tick with a null id would match.
        /// </summary>
        protected string _eventId;

        public static event Action<GameEventData> OnEventPlay;

        public override void Init(bool forceInit = false)
        {
            base.Init(forceInit);
            activeTime.Init(true);
        }

        protected override void BindEvents()
        {
            base.BindEvents();
            // Static event, so UnBindEvents must remove the handler to stop ticks reaching this
            // controller.
            PlayerEventsChecker.OnPlayerInWeekEventTimerChange += PlayerInWeekEventTimerChange;
        }

        protected override void UnBindEvents()
        {
            base.UnBindEvents();
            PlayerEventsChecker.OnPlayerInWeekEventTimerChange -= PlayerInWeekEventTimerChange;
        }

        public void SetData(string eventId)
        {
            _eventId = eventId;
        }

        protected IEnumerator RefreshCoroutine(float refreshRateInSeconds)
        {
            yield return new WaitForSeconds(refreshRateInSeconds);
            Refresh();
        }

        private void SetTimer(TimeSpan timeSpan)
        {
            // A span of 1 h 30 min reaches the timer as 5400 seconds.
            double totalSeconds = timeSpan.TotalSeconds;
            if (activeTime != null)
            {
                activeTime.SetData(totalSeconds);
                activeTime.Refresh();
            }
        }

        private void PlayerInWeekEventTimerChange(PlayerData arg1, string arg2, TimeSpan timeSpan)
        {
            // Only in-week ticks for this card's event update the timer.
            if (string.Equals(_eventId, arg2))
            {
                SetTimer(timeSpan);
            }
        }
    }
}
