/*
 * Converts between NorviMexRoles flags and the strings in their StringValueAttribute by reflecting
 * over the enum's fields. The enum's members are listed once into a static field that both methods
 * reuse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using NorviMex.Common.Utility.Models;

namespace NorviMex.Common.DataModels.Enumerations
{
    /// <summary>
    /// Maps NorviMexRoles flags to and from the string held in each member's StringValueAttribute.
    /// </summary>
    public static class NorviMexRolesParser
    {
        static IEnumerable<NorviMexRoles> roleValues =
            Enum.GetValues(typeof(NorviMexRoles)).Cast<NorviMexRoles>();
        
        public static IEnumerable<string> GetRolesStringValues(NorviMexRoles norvimexRoles)
        {
            // Yields one string for each member whose bits are all set in the argument. A member
            // without the attribute yields null, and a member whose value is zero matches every
            // input.
            return roleValues
                .Where(roleValue => norvimexRoles.HasFlag(roleValue))
                .Select(flag =>
                {
                    var typeInfo = typeof(NorviMexRoles).GetTypeInfo();
                    
                    var memInfo = typeInfo.GetDeclaredField(flag.ToString());

                    var attr = memInfo.GetCustomAttribute<StringValueAttribute>();

                    return attr?.Value;
                });
        }

        public static NorviMexRoles ParseString(string roleValue)
        {
            if (string.IsNullOrEmpty(roleValue))
                return NorviMexRoles.Unknown;
            
            // This local shadows the static field. Matching is exact and case-sensitive. All
            // members that carry the same string are combined with OR, and a string that matches
            // none gives Unknown.
            var roleValues = NorviMexRolesParser.roleValues.Where(roleFlag =>
            {
                var typeInfo = typeof(NorviMexRoles).GetTypeInfo();
                
                var memInfo = typeInfo.GetDeclaredField(roleFlag.ToString());

                var attr = memInfo.GetCustomAttribute<StringValueAttribute>();

                return attr?.Value == roleValue;

            }).ToArray();

            if (!roleValues.Any())
                return NorviMexRoles.Unknown;

            return roleValues.Aggregate((roles, nextRole) => roles | nextRole);
        }
    }
}
