/*
 * Holds one piece of text in several languages and picks which to show from the device's current
 * UI language. ToString reads that language on every call, so the same instance can yield
 * different text after the language changes; the implicit conversion routes through it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorviMex.Common.PlatformServices;
using NorviMex.Common.Utility;

namespace NorviMex.Common.Internationalization
{
    public class TranslatedString
    {
        IDeviceInformationProvider deviceInfo;

        public Dictionary<SupportedLanguage, string> Translations
        {
            get;
            private set;
        }

        public TranslatedString(Dictionary<SupportedLanguage, string> translations, IDeviceInformationProvider deviceInfo)
        {
            // An empty dictionary is rejected as well, so lookups always have at least one entry
            // to fall back on.
            if (translations == null || !translations.Any())
            {
                throw new ArgumentNullException("translations");
            }
            if (deviceInfo == null)
            {
                throw new ArgumentNullException("deviceInfo");
            }

            Translations = translations;
            this.deviceInfo = deviceInfo;
        }

        /// <summary>
        /// Fallback order is the current UI language, then English, then the first non-empty entry
        /// in dictionary order, skipping entries with empty text; with UI language Spanish and
        /// {English: "Hall", Spanish: ""}, the result is "Hall".
        /// </summary>
        public override string ToString()
        {
            if (Translations.ContainsKey(deviceInfo.CurrentUILanguage))
            {
                var translationString = Translations[deviceInfo.CurrentUILanguage];
                if (!string.IsNullOrEmpty(translationString))
                {
                    return translationString;
                }
            }

            if (Translations.ContainsKey(SupportedLanguage.English))
            {
                var translationString = Translations[SupportedLanguage.English];
                if (!string.IsNullOrEmpty(translationString))
                {
                	return translationString;
                }
            }

            // If every entry is null or empty, FirstOrDefault yields a default pair and this
            // returns null.
            return Translations.FirstOrDefault(translation => !string.IsNullOrEmpty(translation.Value)).Value;
        }

        public string ToString(SupportedLanguage language)
        {
            // No fallback here: a language missing from the dictionary throws
            // KeyNotFoundException, and an empty entry is returned as is.
            return Translations[language];
        }

        // Implicitly cast result to string so we do not need ToString on bindings
        public static implicit operator string(TranslatedString translatedString)
        {
            if (translatedString == null)
            {
                throw new ArgumentNullException("translatedString");
            }

            return translatedString.ToString();
        }
    }
}
