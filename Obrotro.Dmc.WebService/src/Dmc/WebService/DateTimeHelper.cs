/*
 * Converts between DateTime values and milliseconds since the Unix epoch in UTC.
 */
using System;

namespace Obrotro.Dmc.WebService
{
    public static class DateTimeHelper
    {
        private static readonly DateTime startOfEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static Int64? ConvertToEpochMilliseconds(DateTime? currentTime)
        {
            if (currentTime == null)
                return null;
            // Only Local values are shifted; Utc and Unspecified values are taken as already being
            // UTC.
            DateTime tmpCurrentTime = currentTime.Value.Kind == DateTimeKind.Local ? currentTime.Value.ToUniversalTime() : currentTime.Value;
            TimeSpan epochTimeSpan = tmpCurrentTime - startOfEpoch;
            // The cast drops fractional milliseconds, so a time 1.5 ms past the epoch gives 1.
            return (Int64)epochTimeSpan.TotalMilliseconds;
        }

        public static DateTime ConvertEpochMillisecondsToDateTime(Int64 milliseconds)
        {
            // The result keeps the epoch's Utc kind, so 1000 maps to one second past the epoch in
            // UTC.
            var dateTime = startOfEpoch.Add(new TimeSpan(milliseconds * TimeSpan.TicksPerMillisecond));

            return dateTime;
        }

        public static DateTime? GetUtcDateTime(DateTime? value)
        {
            return value == null || value.Value.Kind != DateTimeKind.Local ? value : value.Value.ToUniversalTime();
        }
    }
}
