/*
 * Wraps Json.NET behind IJsonCodec with one settings object built in the constructor and reused by
 * every call. It produces indented output, skips reference loops and uses camel-case property
 * names. Three converters write dates as Unix milliseconds, turn role flags into arrays of role
 * strings and read translated strings for the device's language.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using NorviMex.Common.PlatformServices;

namespace NorviMex.Common.Utility
{
    public class NewtonsoftJsonCodec : IJsonCodec
    {
        JsonSerializerSettings serializerSettings;

        public NewtonsoftJsonCodec(IDateTimeZoneConverter timeZoneConverter, IDeviceInformationProvider deviceInfoProvider)
        {
            if (timeZoneConverter == null)
            {
                throw new ArgumentNullException("timeZoneConverter");
            }
            if (deviceInfoProvider == null)
            {
                throw new ArgumentNullException("deviceInfoProvider");
            }
            this.serializerSettings = new JsonSerializerSettings {
                Formatting = Formatting.Indented,
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                ContractResolver = new CamelCasePropertyNamesContractResolver()
            };
            var unixTimeConverter = new UnixTimeDateTimeConverter(timeZoneConverter);
            // Json.NET consults each converter's CanConvert, so each applies only to its own
            // types: DateTime and DateTime?, NorviMexRoles, and TranslatedString.
            serializerSettings.Converters.Add(unixTimeConverter);
            var norvimexRolesConverter = new NorviMexRolesConverter();
            serializerSettings.Converters.Add(norvimexRolesConverter);
            var translatedStringConverter = new TranslatedStringConverter(deviceInfoProvider);
            serializerSettings.Converters.Add(translatedStringConverter);
        }

        public TTarget DeserializeObject<TTarget>(string sourceString) where TTarget : class
        {
            return JsonConvert.DeserializeObject<TTarget>(sourceString, serializerSettings);
        }

        public string SerializeObject(object targetObject)
        {
            return JsonConvert.SerializeObject(targetObject, serializerSettings);
        }
    }
}
