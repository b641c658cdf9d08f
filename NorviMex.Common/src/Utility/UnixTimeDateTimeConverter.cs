/*
 * Maps DateTime and DateTime? to and from JSON integers that count milliseconds since the Unix
 * epoch. Reading treats the number as UTC and returns local time. Writing treats the DateTime as
 * local whatever its Kind, converts it to UTC and then to milliseconds.
 */
using System;
using Newtonsoft.Json;

namespace NorviMex.Common.Utility
{
    class UnixTimeDateTimeConverter : JsonConverter
    {
        private IDateTimeZoneConverter timeZoneConverter;

        public UnixTimeDateTimeConverter(IDateTimeZoneConverter timeZoneConverter)
        {
            if (timeZoneConverter == null)
            {
                throw new ArgumentNullException("timeZoneConverter");
            }

            this.timeZoneConverter = timeZoneConverter;
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(DateTime) || objectType == typeof(DateTime?);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var value = reader.Value;
            // A JSON null is allowed only for DateTime?; for DateTime it throws.
            if (value == null)
            {
                if (objectType == typeof(DateTime?))
                {
                    return null;
                }
                throw new InvalidOperationException("Cannot interpret null as a DateTime object");
            }

            // The token must be an integer, which Json.NET reads as a boxed long; other kinds fail
            // this cast.
            var unixTime = (long)value;

            // For example, 0 becomes 1970-01-01 00:00 UTC, and in a zone at UTC-5 the returned
            // value is 1969-12-31 19:00.
            var utcDateTime = this.timeZoneConverter.ConvertUnixTimeToDateTime(unixTime);
            // Values read from JSON are shifted to local time, mirroring WriteJson.
            var localDateTime = this.timeZoneConverter.ConvertFromUTCToLocalTime(utcDateTime);

            return localDateTime;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value == null)
            {
                writer.WriteValue((DateTime?)null);
                return;
            }

            var localDateTime = (DateTime)value;
            // For example, 05:00 on 1970-01-01 in a UTC-5 zone becomes 10:00 UTC and is written as
            // 36000000.
            var utcTime = this.timeZoneConverter.ConvertFromLocalToUTCTime(localDateTime);

            var unixTime = this.timeZoneConverter.ConvertDateTimeToUnixTime(utcTime);
            writer.WriteValue(unixTime);
        }
    }
}
