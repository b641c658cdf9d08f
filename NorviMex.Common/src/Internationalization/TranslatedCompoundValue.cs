using System;
using Newtonsoft.Json;

namespace NorviMex.Common.Internationalization
{
    /// <summary>
    /// Equivalent to the C# for the struct:
    /// public struct CompoundTranslatedValue {
    ///     public int id;
    ///     public TranslatedString value;
    /// }
    /// </summary>
    public class TranslatedCompoundValue
    {
        /// <summary>
        /// JSON keys are "a" for the id and "b" for the translated value, as listed in the summary
        /// above.
        /// </summary>
        [JsonProperty("a")]
        public int Id
        {
            get;
            private set;
        }

        [JsonProperty("b")]
        public TranslatedString Value
        {
            get;
            private set;
        }

        /// <summary>
        /// The id is taken as given; only the value is null-checked.
        /// </summary>
        public TranslatedCompoundValue(int id, TranslatedString value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            Id = id;
            Value = value;
        }
    }
}
