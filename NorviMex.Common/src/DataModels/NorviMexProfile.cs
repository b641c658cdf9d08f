using System;
using Newtonsoft.Json;
using NorviMex.Common.DataModels.Enumerations;

namespace NorviMex.Common.DataModels
{
    /// <summary>
    /// A user's profile as the server returns it, with the credentials the app keeps for it. It
    /// round-trips through the JSON codec, so it holds no translated strings.
    /// </summary>
    public class NorviMexProfile
    {
        public long Id { get; set; }

        /// <summary>
        /// Owner key of the user's cached contacts, notes, events and beacons.
        /// </summary>
        public string Username { get; set; }

        [JsonProperty("fullName")]
        public string Name { get; set; }

        public string Email { get; set; }

        [JsonProperty("phoneNumber")]
        public string LandlinePhoneNumber { get; set; }

        public Gender Gender { get; set; }

        public AgeRange AgeRange { get; set; }

        public string CountryName { get; set; }

        [JsonProperty("company")]
        public string CompanyName { get; set; }

        [JsonProperty("sectorcompany")]
        public CompoundValue EconomicActivity { get; set; }

        public string DocumentNumber { get; set; }

        public string PhotoUrl { get; set; }

        public NorviMexRoles Roles { get; set; }

        /// <summary>
        /// Free text the user keeps about this person when it is a contact.
        /// </summary>
        public string AssociatedNote { get; set; }

        /// <summary>
        /// Copied from the X-NORVIMEX-TOKEN response header.
        /// </summary>
        public string AuthToken { get; set; }

        public string RefreshToken { get; set; }

        public DateTime TokenExpirationDate { get; set; }
    }
}
