/*
 * Formats a remaining time in seconds for a counter. A positive time is shown as a time string;
 * zero or less shows the localized full-label text, or nothing when the key is empty. SetData only
 * stores the time, and Refresh pushes it into the counter.
 */
using System;
using Priravex.BSM;
using UnityEngine;

namespace Priravex.Common.UI
{
    public class TimerUIController : UIController
    {
        public const string FULL_LABEL = "LABELTEXT_FULL";

        public string FullTimeTextKey = FULL_LABEL;
        public CounterUIController counter;

        protected double timeLeft;

        public bool dynamicTimeFormat = true;

        public override void Refresh()
        {
            base.Refresh();

            if (counter != null)
            {
                if (timeLeft > 0)
                {
                    counter.SetData(UICounterType.Time, getTimeString(timeLeft), false);
                }
                else
                {
                    counter.SetData(UICounterType.Text,
                        !string.IsNullOrEmpty(FullTimeTextKey)
                            ? LocalizationManagerImpl.instance.GetTextValueByKey(FullTimeTextKey)
                            : string.Empty, false);
                }

                counter.Refresh();
            }
        }

        protected string getTimeString(double timeLeft)
        {
            string s = string.Empty;
            // The seconds are added to today's midnight, so the span equals timeLeft and, in the
            // non-dynamic format, endDate reads as a time of day.
            DateTime startDate = DateTime.Today;
            DateTime endDate = startDate.AddSeconds(timeLeft);

            TimeSpan span = endDate - startDate;

            // Dynamic format examples: 45 gives "45s", 125 gives "02:05", 3725 gives "01:02:05",
            // and 90061 (1d 1h 1m 1s) gives "1d 01h". Once a day is present, minutes and seconds
            // are dropped.
            if (dynamicTimeFormat)
            {
                string days = (span.Days > 0) ? string.Format("{0}d ", span.Days) : string.Empty;

                string hours = "";
                if (span.Days > 0)
                {
                    hours = span.Hours.ToString().PadLeft(2, '0');
                }
                else if (span.Hours > 0)
                {
                    hours = span.Hours.ToString().PadLeft(2, '0') + ":";
                }

                string minutes = (span.Days <= 0 && (span.Hours > 0 || span.Minutes > 0))
                    ? string.Format("{0}:", span.Minutes.ToString().PadLeft(2, '0'))
                    : string.Empty;
                string seconds = (span.Days <= 0) ? span.Seconds.ToString().PadLeft(2, '0') : string.Empty;

                string finalChar = "";
                if (span.Days > 0)
                {
                    finalChar = "h";
                }
                else if (span.Days <= 0 && span.Hours <= 0 && span.Minutes <= 0)
                {
                    finalChar = "s";
                }

                s = string.Format("{0}{1}{2}{3}{4}", days, hours, minutes, seconds, finalChar);
            }
            else
            {
                // Shows the clock time of midnight plus timeLeft in the current culture's long
                // time format, so whole days drop out.
                s = endDate.ToLongTimeString();
            }

            return s;
        }

        public void SetData(double newTimeLeft)
        {
            timeLeft = newTimeLeft;
        }
    }
}
