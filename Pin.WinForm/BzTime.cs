/*
 * Converts local times to Unix-epoch seconds or milliseconds and back, and gives the unsigned span
 * between two times.
 */
using System;

namespace Pin.WinForm
{
    public static class BzTime
    {
        public static int UnixStamp()
        {
          // Subtracts the epoch, moved into local time, from the local clock, so the result counts
          // seconds since the epoch; Convert.ToInt32 rounds the fractional seconds.
          return Convert.ToInt32((DateTime.Now - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1))).TotalSeconds);
        }
        public static int UnixStampDate(DateTime dt)
        {
            return Convert.ToInt32((dt - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1))).TotalSeconds);
        }
        public static long UnixStampLong()
        {
            DateTime d0 = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0, 0));
            // Ticks are 100 ns, so dividing the tick difference by 10000 gives milliseconds.
            return (DateTime.Now.Ticks - d0.Ticks) / 10000;
        }

        public static long UnixStampLongDate(DateTime dt)
        {
            DateTime d0 = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0, 0));
            return (dt.Ticks - d0.Ticks) / 10000;
        }

        public static DateTime ParseFromTimestamp(long timestamp)
        {
            DateTime dateTimeStart = new DateTime(1970, 1, 1, 0, 0, 0, 0, DateTime.Now.Kind);
            return dateTimeStart.AddSeconds(timestamp);
        }

        public static TimeSpan DateDiff(DateTime dateBegin, DateTime dateEnd)
        {
            TimeSpan begin = new TimeSpan(dateBegin.Ticks);
            TimeSpan end = new TimeSpan(dateEnd.Ticks);
            // Duration() drops the sign, so argument order does not matter: 10:00 and 09:30 give
            // 30 minutes either way.
            return begin.Subtract(end).Duration();
        }
    }
}
