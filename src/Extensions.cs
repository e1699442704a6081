using System;

namespace ZALVINIA.Hub
{
    /// <summary>
    /// Conversions between dates and the hub's timestamps, which count milliseconds since
    /// 1970-01-01 UTC.
    /// </summary>
    internal static class Extensions
    {
        internal static long ToUnixTime(this DateTime dateTime)
        {
            return (long)(dateTime.ToUniversalTime() - DateTime.UnixEpoch).TotalMilliseconds;
        }

        internal static DateTime ToDateTime(this long unixTime)
        {
            return DateTime.UnixEpoch.AddMilliseconds(unixTime).ToLocalTime();
        }
    }
}
