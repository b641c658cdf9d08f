using System;
using SQLite.Net.Attributes;
using NorviMex.Common.Caching.Synchronization.Models;
using NorviMex.Common.DataModels;
using NorviMex.Common.DataModels.Contacts;

namespace NorviMex.Common.Caching.SQLite.Internals.Models
{
    /// <summary>
    /// Represents a contact's identity saved in local cache.
    /// </summary>
    [Table("CachedNorviMexIdentities")]
    internal class CachedNorviMexIdentity
    {
        /// <summary>
        /// Identifies the event this identity was recorded for.
        /// </summary>
        public long EventId { get; set; }
        /// <summary>
        /// The unique username mapped to this contact's identity.
        /// This member represents the table's primary key. 
        /// </summary>
        public String Username { get; set; }

        public String Name { get; set; }
        public String EmailAddress { get; set; }
        public String CountryCode { get; set; }
        public String CityName { get; set; }
        public String CompanyName { get; set; }
        public String CompanySectorCode { get; set; }
        public String JobTitle { get; set; }
        public String CellphoneNumber { get; set; }
        public String PhoneNumber { get; set; }
        public int GenderId { get; set; }
        public int AgeRangeId { get; set; }
        public String PhotoFilename { get; set; }

        /// <summary>
        /// Returns an instance of a cached identity 
        /// without any properties set.
        /// </summary>
        /// <remarks>
        /// This is intended to be used only 
        /// by the serialization mechanism.
        /// </remarks>
        public CachedNorviMexIdentity() { }

        /// <summary>
        /// Minimal constructor; every identity field stays null or zero until it is filled in
        /// separately.
        /// </summary>
        public CachedNorviMexIdentity(long eventId, String username)
        {
            if (String.IsNullOrEmpty(username))
            {
                throw new ArgumentNullException(nameof(username));
            }

            Username = username;
            EventId = eventId;
        }

        /// <summary>
        /// Constructs a cached identity from a remote
        /// contact object.
        /// </summary>
        /// <param name="remoteContact">
        /// A web contact object that contains identity information.
        /// This information is separate from the remote contact's 
        /// FirstName and LastName properties.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="remoteContact"/> is a null reference.
        /// </exception>
        public CachedNorviMexIdentity(RemoteContactWithIdentity remoteContact)
        {
            if (remoteContact == null)
            {
                throw new ArgumentNullException(nameof(remoteContact));
            }

            // A contact without identity data would leave every identity field empty, so it is
            // rejected rather than cached.
            if (!remoteContact.HasIdentity)
            {
                throw new InvalidOperationException("Cannot create an identity off a " +
                    "remote contact with no identity");
            }

            // Event and username are set only at construction; UpdateFromRemoteModel never changes
            // them.
            EventId = remoteContact.EventId;
            Username = remoteContact.Username;

            UpdateFromRemoteModel(remoteContact);
        }

        internal void UpdateFromRemoteModel(RemoteContactWithIdentity remoteContact)
        {
            if (remoteContact == null)
            {
                throw new ArgumentNullException(nameof(remoteContact));
            }

            if (!remoteContact.HasIdentity)
            {
                throw new InvalidOperationException("Cannot update an identity off a " +
                    "remote contact with no identity");
            }

            // The identity keeps the contact's full name, unlike the contact row, which may hold
            // an alias.
            Name = remoteContact.FullName;

            EmailAddress = remoteContact.EmailAddress;
            CountryCode = remoteContact.CountryCode;
            CityName = remoteContact.CityName;
            CompanyName = remoteContact.CompanyName;
            // Stored as the sector's Id in text form; a missing sector is stored as null.
            CompanySectorCode = remoteContact.CompanySectorCode?.Id.ToString();
            JobTitle = remoteContact.JobTitle;
            CellphoneNumber = remoteContact.CellphoneNumber;
            PhoneNumber = remoteContact.PhoneNumber;
            // The enums are stored as their integer values and cast back in AsModel, so
            // renumbering either enum changes the meaning of rows already stored.
            GenderId = (int)remoteContact.Gender;
            AgeRangeId = (int)remoteContact.AgeRange;
            // Keeps only the file name from the photo URL, as the contact row does.
            PhotoFilename = System.IO.Path.GetFileName(remoteContact.PhotoUrl);
        }

        /// <summary>
        /// CityName is not passed to ContactIdentity, so it is not part of the returned model.
        /// </summary>
        internal ContactIdentity AsModel()
        {
            var identity = new ContactIdentity(
                Name,
                EmailAddress,
                CountryCode,
                CompanyName, 
                CompanySectorCode,
                PhotoFilename,
                JobTitle,
                CellphoneNumber,
                PhoneNumber,
                (DataModels.Enumerations.Gender)GenderId,
                (DataModels.Enumerations.AgeRange)AgeRangeId);

            return identity;
        }
    }
}
