/*
 * Shows a countdown to the end of the current day while there is no mission, and raises
 * OnEmptyMissionFinished when it runs out. Each Refresh recomputes the time left, writes it as
 * hh:mm:ss into the counter and schedules another Refresh one second later. The display therefore
 * ticks for as long as the object stays active.
 */
using System;
using System.Collections;
using TelleFen;
using UnityEngine;

namespace Priravex.Common.UI
{
    public class EmptyMissionUIController : UIController
    {
        public static event Action OnEmptyMissionFinished;
        public CounterUIController counterUIController;

        protected override void InitControllers()
        {
            base.InitControllers();

            Refresh();
        }

        public override void Refresh()
        {
            base.Refresh();

            if (counterUIController != null)
            {
                DateTime now = DateTime.Now;
                // Today and now both use local time, so the countdown ends at the device's local
                // midnight.
                DateTime today = DateTime.Today;
                // The target is 23:59:59 today. At 22:30:15 that leaves 1:29:44, shown as
                // 01:29:44.
                DateTime tomorrow = today.AddDays(1).AddSeconds(-1);
                TimeSpan remainingTime = tomorrow - now;

                // Once no time is left, no further refresh is scheduled, and the event is raised
                // if anything has subscribed.
                if(remainingTime.TotalSeconds > 0)
                {
                    counterUIController.SetData(UICounterType.Time, remainingTime.Hours.ToString().PadLeft(2, '0') + ":" + remainingTime.Minutes.ToString().PadLeft(2, '0') + ":" + remainingTime.Seconds.ToString().PadLeft(2, '0'));
                    counterUIController.Init();

                    StartCoroutine(RefreshCoroutine(1));
                }
                else if(OnEmptyMissionFinished != null)
                {
                    OnEmptyMissionFinished();
                }
            }
        }

        protected IEnumerator RefreshCoroutine(float refreshRateInSeconds)
        {
            yield return new WaitForSeconds(refreshRateInSeconds);

            Refresh();
        }
    }
}
