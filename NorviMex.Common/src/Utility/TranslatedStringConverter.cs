/*
 * Reads a JSON object with "en" and "es" fields into a TranslatedString bound to the device
 * information provider, so the text shown later follows the device's language. Writing is not
 * supported, so serializing a TranslatedString with this converter registered throws
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NorviMex.Common.Internationalization;
using NorviMex.Common.PlatformServices;

namespace NorviMex.Common.Utility
{
    class TranslatedStringConverter : JsonConverter
    {
        public IDeviceInformationProvider deviceInfoProvider;

        public TranslatedStringConverter(IDeviceInformationProvider deviceInfoProvider)
        {
            if (deviceInfoProvider == null)
            {
                throw new ArgumentNullException("deviceInfoProvider");
            }
            this.deviceInfoProvider = deviceInfoProvider;
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(TranslatedString);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var token = JToken.ReadFrom(reader);
            // A missing field reads as null, but the dictionary still gets both keys, so the
            // TranslatedString constructor's non-empty check always passes.
            var spanishString = token.Value<string>("es");
            var englishString = token.Value<string>("en");


            // Only English and Spanish are read; any other fields are ignored.
            var translations = new Dictionary<SupportedLanguage, string>() {
                { SupportedLanguage.English, englishString },
                { SupportedLanguage.Spanish, spanishString }
            };

            var returnString = new TranslatedString(translations, deviceInfoProvider);

            return returnString;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
