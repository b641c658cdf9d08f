using System;

namespace NorviMex.Common.Utility
{
    /// <summary>
    /// Converts between local time, UTC and Unix milliseconds using only the local zone's base
    /// offset.
    /// </summary>
    class DateTimeZoneConverter : IDateTimeZoneConverter
    {
        private readonly static DateTime UnixEpoch = new DateTime(1970, 01, 01, 0, 0, 0, DateTimeKind.Utc);

        public DateTime ConvertFromLocalToUTCTime(DateTime sourceDateTime)
        {
            var localTimeZone = TimeZoneInfo.Local;
            // BaseUtcOffset leaves out daylight saving, so during DST the result is off by the DST
            // shift. For example, with UTC-5, 10:00 local becomes 15:00.
            var localTime = sourceDateTime.Subtract(localTimeZone.BaseUtcOffset);

            return localTime;
        }

        public DateTime ConvertFromUTCToLocalTime(DateTime sourceDateTime)
        {
            var localTimeZone = TimeZoneInfo.Local;
            var localTime = sourceDateTime.Add(localTimeZone.BaseUtcOffset);

            return localTime;
        }

        public long ConvertDateTimeToUnixTime(DateTime sourceDateTime)
        {
            // The DateTime's Kind is ignored; the input is assumed to already be UTC.
            var timeFromEpoch = sourceDateTime.Subtract(UnixEpoch);
            // Milliseconds since 1970-01-01 UTC. For example, 1970-01-02 00:00 gives 86400000. The
            // fraction is truncated.
            return (long)timeFromEpoch.TotalMilliseconds;
        }

        public DateTime ConvertUnixTimeToDateTime(long sourceUnixTime)
        {
            // The result has Kind Utc. Negative input gives a date before 1970.
            var dateTime = UnixEpoch.AddMilliseconds(sourceUnixTime);
            return dateTime;
        }

        public DateTime ConvertUnixTimeToLocalDateTime(long sourceUnixTime)
        {
            var dateTime = ConvertUnixTimeToDateTime(sourceUnixTime);
            var localTime = ConvertFromUTCToLocalTime(dateTime);
            return localTime;
        }

        public long ConvertDateTimeToUTCUnixTime(DateTime sourceDateTime)
        {
            var utcTime = ConvertFromLocalToUTCTime(sourceDateTime);
            return ConvertDateTimeToUnixTime(utcTime);
        }
    }
}
