/*
 * Maps a profile model to a row of CachedNorviMexProfiles and back. Enumerations are stored as
 * their integer values, and the economic activity is stored as its id alone. ToModel rebuilds them
 * by casting the integers and by wrapping the id in a new CompoundValue.
 */
using System;
using SQLite.Net.Attributes;
using NorviMex.Common.DataModels;
using NorviMex.Common.DataModels.Enumerations;

namespace NorviMex.Common.Caching.SQLite.Internals.Models
{
    /// <summary>
    /// A person's profile saved in the local cache, one row per username; credentials are not
    /// stored.
    /// </summary>
    [Table("CachedNorviMexProfiles")]
    public class CachedNorviMexProfile
    {
        /// <summary>
        /// Primary key: one row per username, while Id is an ordinary column and is not required to
        /// be unique here.
        /// </summary>
        [PrimaryKey]
        public String Username { get; set; }
        public long Id { get; set; }
        public String Name { get; set; }
        public String Email { get; set; }
        public String LandlinePhoneNumber { get; set; }
        /// <summary>
        /// Gender as its integer value; ToModel casts it back, and the cast succeeds for any
        /// integer, even one that names no member.
        /// </summary>
        public int GenderId { get; set; }
        public int AgeRangeId { get; set; }
        public String CountryName { get; set; }
        public String CompanyName { get; set; }
        /// <summary>
        /// Id of the economic activity, or 0 when the profile has none.
        /// </summary>
        public int EconomicActivityId { get; set; }
        public String DocumentNumber { get; set; }
        public String PhotoUrl { get; set; }
        public String AssociatedNote { get; set; }

        /// <summary>
        /// Returns an empty cached model.
        /// </summary>
        /// <remarks>
        /// This is intended to be used only by the serialization mechanism.
        /// </remarks>
        public CachedNorviMexProfile() { }

        /// <summary>
        /// Throws ArgumentNullException for a null source before any property is copied.
        /// </summary>
        public CachedNorviMexProfile(NorviMexProfile source)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            Username = source.Username;
            Id = source.Id;
            Name = source.Name;
            Email = source.Email;
            LandlinePhoneNumber = source.LandlinePhoneNumber;
            GenderId = (int)source.Gender;
            AgeRangeId = (int)source.AgeRange;
            CountryName = source.CountryName;
            CompanyName = source.CompanyName;
            // A null EconomicActivity is stored as 0.
            EconomicActivityId = source.EconomicActivity?.Id ?? 0;
            DocumentNumber = source.DocumentNumber;
            PhotoUrl = source.PhotoUrl;
            AssociatedNote = source.AssociatedNote;
        }

        /// <summary>
        /// A profile saved with no economic activity has id 0 here, so it comes back with a new
        /// CompoundValue(0) rather than null.
        /// </summary>
        public NorviMexProfile ToModel()
        {
            return new NorviMexProfile
            {
                Username = Username,
                Id = Id,
                Name = Name,
                Email = Email,
                LandlinePhoneNumber = LandlinePhoneNumber,
                Gender = (Gender)GenderId,
                AgeRange = (AgeRange)AgeRangeId,
                CountryName = CountryName,
                CompanyName = CompanyName,
                EconomicActivity = new CompoundValue(EconomicActivityId),
                DocumentNumber = DocumentNumber,
                PhotoUrl = PhotoUrl,
                AssociatedNote = AssociatedNote
            };
        }
    }
}
