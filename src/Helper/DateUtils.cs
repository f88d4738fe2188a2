/*
 * Date conversions for values that come off the wire.
 */
using System;

namespace GameAssist.Helper
{
    public class DateUtils
    {
        /// <summary>
        /// Milliseconds since 1970-01-01 UTC, the scale of a Java Date, to a UTC DateTime.
        /// </summary>
        public static DateTime FromUnixTime(long milliseconds)
        {
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(milliseconds);
        }

        /// <summary>
        /// A DateTime back to milliseconds since 1970-01-01 UTC.
        /// </summary>
        public static double ToUnixTime(DateTime date)
        {
            return (date.ToUniversalTime() - FromUnixTime(0)).TotalMilliseconds;
        }
    }
}
