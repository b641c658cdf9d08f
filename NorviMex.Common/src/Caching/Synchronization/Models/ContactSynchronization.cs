/*
 * Holds the JSON shapes exchanged with the contacts web service. Each JsonProperty maps a service
 * field name onto a property, so renaming a property leaves the wire format alone but changing an
 * attribute string changes it. RemoteContact nests notes, which nest attachments, and
 * RemoteContactWithIdentity extends RemoteContact with personal and company details.
 */
using System;
using System.Collections.Generic;
using NorviMex.Common.Caching.Synchronization.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NorviMex.Common.DataModels.Enumerations;
using NorviMex.Common.DataModels;
using NorviMex.Common.DataModels.Contacts;

namespace NorviMex.Common.Caching.Synchronization.Models
{
    /// <summary>
    /// GetRemoteContactManifestsAsync decodes a list of these. EventId is the same long id that
    /// DeleteRemoteContactAsync sends as eventid.
    /// </summary>
    internal class RemoteContactManifest
    {
        [JsonProperty("name")]
        public string EventName { get; set; }
        [JsonProperty("id")]
        public long EventId { get; set; }
        [JsonProperty("contactAmount")]
        public int ContactsAllowance { get; set; }
    }

    /// <summary>
    /// GetRemoteContactsAsync returns these. Because it is a RemoteContact, it also carries the
    /// name, rating, dates, username and notes of the base class.
    /// </summary>
    internal class RemoteContactWithIdentity : RemoteContact
    {
        [JsonProperty("email")]
        public string EmailAddress { get; set; }
        [JsonProperty("fullName")]
        public string FullName { get; set; }
        [JsonProperty("firstName")]
        public string FirstName { get; set; }
        [JsonProperty("lastName")]
        public string LastName { get; set; }
        [JsonProperty("company")]
        public string CompanyName { get; set; }
        [JsonProperty("jobTitle")]
        public string JobTitle { get; set; }
        /// <summary>
        /// Decoded into CompoundValue rather than a string, so the JSON field must fit that type's
        /// shape.
        /// </summary>
        [JsonProperty("sectorcompany")]
        public CompoundValue CompanySectorCode { get; set; }
        [JsonProperty("phoneNumber")]
        public string PhoneNumber { get; set; }
        [JsonProperty("cellphoneNumber")]
        public string CellphoneNumber { get; set; }
        [JsonProperty("countryCode")]
        public string CountryCode { get; set; }
        [JsonProperty("city")]
        public string CityName { get; set; }
        [JsonProperty("gender")]
        public Gender Gender { get; set; }
        [JsonProperty("ageRange")]
        public AgeRange AgeRange { get; set; }
        [JsonProperty("documentType")]
        public CompoundValue DocumentType { get; set; }
        [JsonProperty("documentNumber")]
        public string DocumentNumber { get; set; }
        [JsonProperty("hasInfo")]
        public bool HasIdentity { get; set; }
    }

    /// <summary>
    /// Id is the Guid that DeleteRemoteAttachment sends.
    /// </summary>
    internal class RemoteAttachment
    {
        [JsonProperty("guid")]
        public Guid Id { get; set; }
        [JsonProperty("urlNoteAtachment")]
        public string Filename { get; set; }
        [JsonProperty("dateCreate")]
        public DateTime CreationDate { get; set; }
        [JsonProperty("noteType")]
        public NoteAttachmentType Type { get; set; }
    }

    /// <summary>
    /// UploadContactAsync sends this type, and each downloaded contact builds on it.
    /// </summary>
    internal class RemoteContact
    {
        [JsonProperty("fullName")]
        public string Name { get; set; }
        [JsonProperty("photoUrl")]
        public string PhotoUrl { get; set; }
        [JsonProperty("eventid")]
        public long EventId { get; set; }
        [JsonProperty("stars")]
        public int Rating { get; set; }
        [JsonProperty("dateUpdate")]
        public DateTime UpdateDate { get; set; }
        [JsonProperty("dateCreate")]
        public DateTime CreationDate { get; set; }
        [JsonProperty("scanid")]
        public string Username { get; set; }
        [JsonProperty("notes")]
        public IEnumerable<RemoteNote> Notes { get; set; }
    }

    /// <summary>
    /// Id is the Guid that DeleteRemoteNote sends.
    /// </summary>
    internal class RemoteNote
    {
        [JsonProperty("guid")]
        public Guid Id { get; set; }
        [JsonProperty("textNote")]
        public string TextContent { get; set; }
        [JsonProperty("hasReminder")]
        public bool HasReminder { get; set; }
        /// <summary>
        /// Nullable, so a missing or null datereminder decodes to null, kept apart from the
        /// HasReminder flag.
        /// </summary>
        [JsonProperty("datereminder")]
        public DateTime? ReminderDate { get; set; }
        [JsonProperty("dateCreate")]
        public DateTime CreationDate { get; set; }
        [JsonProperty("atachmentNote")]
        public IEnumerable<RemoteAttachment> Attachments { get; set; }
    }
}
