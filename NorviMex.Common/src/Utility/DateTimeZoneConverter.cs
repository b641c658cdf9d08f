using System;

namespace NorviMex.Common.Utility
{
    /// <summary>
    /// Converts between local time, UTC and Unix milliseconds using the local zone's offset,
    /// including daylight saving.
    /// </summary>
    class DateTimeZoneConverter : IDateTimeZoneConverter
    {
        private readonly static DateTime UnixEpoch = new DateTime(1970, 01, 01, 0, 0, 0, DateTimeKind.Utc);

        public DateTime ConvertFromLocalToUTCTime(DateTime sourceDateTime)
        {
            var localTimeZone = TimeZoneInfo.Local;
            // The offset in effect at the given local time is used, so daylight saving is included.
            // For example, with UTC-5 outside DST, 10:00 local becomes 15:00.
            var utcTime = sourceDateTime.Subtract(localTimeZone.GetUtcOffset(DateTime.SpecifyKind(sourceDateTime, DateTimeKind.Unspecified)));

            return utcTime;
        }

        public DateTime ConvertFromUTCToLocalTime(DateTime sourceDateTime)
        {
            var localTimeZone = TimeZoneInfo.Local;
            var localTime = sourceDateTime.Add(localTimeZone.GetUtcOffset(DateTime.SpecifyKind(sourceDateTime, DateTimeKind.Utc)));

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
