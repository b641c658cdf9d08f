/*
 * Json.NET picks this converter only for NorviMexRoles values. Writing expands each set flag into
 * strings through NorviMexRolesParser, and reading folds the parsed strings back together with
 * bitwise OR, so what survives a round trip depends on that parser's strings for each flag.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NorviMex.Common.DataModels.Enumerations;

namespace NorviMex.Common.Utility
{
    /// <summary>
    /// Writes NorviMexRoles flags as an array of role strings and reads such an array back into
    /// combined flags.
    /// </summary>
    class NorviMexRolesConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var norvimexRole = (NorviMexRoles)value;
            // Unknown is written as an array holding one empty string rather than as an empty
            // array.
            if (norvimexRole == NorviMexRoles.Unknown)
            {
                serializer.Serialize(writer, new string[] { "" });
            }
            else
            {
                // Each set flag other than Unknown may map to several strings; they are flattened
                // into one array and empty ones are dropped, so if flag A maps to ["a"] and flag B
                // to ["b", ""], the output is ["a", "b"].
                var roleStringValues = Enum.GetValues(typeof(NorviMexRoles)).Cast<NorviMexRoles>()
                    .Where(roleFlag => roleFlag != NorviMexRoles.Unknown)
                    .Where(roleFlag => norvimexRole.HasFlag(roleFlag))
                    .Select(roleFlag => NorviMexRolesParser.GetRolesStringValues(roleFlag))
                    .SelectMany(roleString => roleString)
                    .Where(roleString => !string.IsNullOrEmpty(roleString))
                    .ToArray();
                serializer.Serialize(writer, roleStringValues);
            }
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var jsonToken = JToken.ReadFrom(reader);
            var roleStrings = jsonToken.Values<string>().ToArray();

            var roleFlags = roleStrings
                .Select(roleString => NorviMexRolesParser.ParseString(roleString))
                .ToArray();

            // Starts from Unknown and ORs in each parsed flag, so an empty array gives Unknown.
            var userRole = roleFlags.Aggregate(NorviMexRoles.Unknown, (current, parsedRole) => current | parsedRole);
            return userRole;
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(NorviMexRoles);
        }
    }
}
