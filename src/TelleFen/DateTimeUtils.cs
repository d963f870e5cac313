/*
 * Extension methods that convert between Unix seconds and UTC DateTime and format a TimeSpan as
 * day, hour, minute and second parts.
 */
using System;

namespace TelleFen
{
    public static class DateTimeUtils
    {
        public static DateTime FromUnixTime(this long unixTime)
        {
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(unixTime);
        }

        public static long ToUnixTime(this DateTime date)
        {
            DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // Subtraction ignores DateTimeKind, so a local time is treated as if it were UTC.
            // Convert.ToInt64 rounds halves to even.
            return Convert.ToInt64((date - epoch).TotalSeconds);
        }

        public static string ToFormatedStringTime(this TimeSpan time)
        {
            string formated = string.Empty;

            // Zero parts are omitted and each part ends in a space, so 1d 2h 0m 5s gives "01D 02H
            // 05S ".
            string days = time.Days > 0 ? time.Days.ToString().PadLeft(2, '0') + "D " : string.Empty;
            string hours = time.Hours > 0 ? time.Hours.ToString().PadLeft(2, '0') + "H " : string.Empty;
            string minutes = time.Minutes > 0 ? time.Minutes.ToString().PadLeft(2, '0') + "M " : string.Empty;
            string seconds = time.Seconds > 0 ? time.Seconds.ToString().PadLeft(2, '0') + "S " : string.Empty;

            formated = days + hours + minutes + seconds;

            return formated;
        }
    }
}
