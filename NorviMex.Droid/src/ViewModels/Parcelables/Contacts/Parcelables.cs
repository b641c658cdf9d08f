/*
 * Android Parcel wrappers for contact data: note attachments, notes and contact identities. Each
 * constructor flattens its model into primitive fields: Guids as strings, enums as int codes, and
 * dates as UTC Unix-time longs through an IDateTimeZoneConverter. WriteToParcel and
 * RestoreFromParcel move those fields in one fixed order, and Unpack rebuilds the model, turning
 * timestamps back into local time with the converter passed to it. ParcelableNote nests its
 * attachments as a parcelable array, so a note and its attachments travel together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Android.OS;
using Android.Runtime;
using Java.Interop;
using NorviMex.Common.DataModels.Contacts;
using NorviMex.Common.DataModels.Enumerations;
using NorviMex.Droid.ViewModels.Parcelables.Utility;

namespace NorviMex.Droid.ViewModels.Parcelables.Contacts
{
    using Common.Utility;
    using Configuration;
    using Ninject;
    using NorviMex.Droid.Utility;

    /// <summary>
    /// Holds a NoteAttachment in flattened form; nothing is converted back until Unpack.
    /// </summary>
    public class ParcelableNoteAttachment : Java.Lang.Object, IParcelable, IParcelRestorable
    {
        // ReSharper disable once UnusedMember.Global
        [ExportField("CREATOR")]
        public static IParcelableCreator GetCreator()
        {
            return new IRestorableParcelableCreator<ParcelableNoteAttachment>();
        }

        private string id;
        private int typeCode;
        private string filename;
        private long creationTimestamp;

        public ParcelableNoteAttachment() { }

        public ParcelableNoteAttachment(NoteAttachment attachment, IDateTimeZoneConverter dateTimeConverter)
        {
            if (attachment == null)
                throw new ArgumentNullException(nameof(attachment));
            if (dateTimeConverter == null)
                throw new ArgumentNullException(nameof(dateTimeConverter));

            // The Guid is stored as its string form, and Unpack reads it back with Guid.Parse,
            // which throws on a malformed or null string.
            id = attachment.Id.ToString();
            // The enum is stored as its int code and cast back in Unpack without a range check.
            typeCode = (int) attachment.Type;
            filename = attachment.Filename;
            // The date is converted once, here, to UTC Unix time, so the parcel itself carries no
            // time zone.
            creationTimestamp = dateTimeConverter.ConvertDateTimeToUTCUnixTime(attachment.CreationDate);
        }

        public int DescribeContents()
        {
            return 0;
        }

        public NoteAttachment Unpack(IDateTimeZoneConverter dateTimeConverter)
        {
            if (dateTimeConverter == null)
                throw new ArgumentNullException(nameof(dateTimeConverter));

            // The stored UTC timestamp comes back as local time through the supplied converter.
            var date = dateTimeConverter.ConvertUnixTimeToLocalDateTime(creationTimestamp);
            return new NoteAttachment(Guid.Parse(id), (NoteAttachmentType) typeCode, filename, date);
        }

        public void RestoreFromParcel(Parcel source)
        {
            id = source.ReadString();
            typeCode = source.ReadInt();
            filename = source.ReadString();
            creationTimestamp = source.ReadLong();
        }

        public void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags)
        {
            dest.WriteString(id);
            dest.WriteInt(typeCode);
            dest.WriteString(filename);
            dest.WriteLong(creationTimestamp);
        }
    }

    /// <summary>
    /// Holds a Note with its reminder and attachments; the reminder timestamp exists only when
    /// hasReminder is true.
    /// </summary>
    public class ParcelableNote : Java.Lang.Object, IParcelable, IParcelRestorable
    {
        // ReSharper disable once UnusedMember.Global
        [ExportField("CREATOR")]
        public static IParcelableCreator GetCreator()
        {
            return new IRestorableParcelableCreator<ParcelableNote>();
        }

        private string id;
        private long creationTimestamp;
        private string textContent;
        private bool hasReminder;
        /// <summary>
        /// Null unless hasReminder is true; the flag and the timestamp are written and read
        /// together.
        /// </summary>
        private long? reminderTimestamp;
        private IEnumerable<ParcelableNoteAttachment> attachments;

        public ParcelableNote() { }

        public ParcelableNote(Note note, IDateTimeZoneConverter dateTimeConverter)
        {
            if (note == null)
                throw new ArgumentNullException(nameof(note));
            if (dateTimeConverter == null)
                throw new ArgumentNullException(nameof(dateTimeConverter));

            id = note.Id.ToString();
            creationTimestamp = dateTimeConverter.ConvertDateTimeToUTCUnixTime(note.CreationDate);
            textContent = note.TextContent;
            hasReminder = note.HasReminder;

            // ReminderDate is read only when HasReminder says there is a reminder.
            if (hasReminder)
                reminderTimestamp = dateTimeConverter.ConvertDateTimeToUTCUnixTime(note.ReminderDate.Value);

            // ToArray builds every attachment wrapper now, calling the converter once per
            // attachment during construction.
            attachments =
                note.Attachments
                .Select(att => new ParcelableNoteAttachment(att, dateTimeConverter))
                .ToArray();
        }

        public int DescribeContents()
        {
            return 0;
        }

        public void RestoreFromParcel(Parcel source)
        {
            id = source.ReadString();
            creationTimestamp = source.ReadLong();
            textContent = source.ReadString();
            // The flag must be read before the optional long, because it says whether a reminder
            // timestamp follows.
            hasReminder = source.ReadBool();

            if(hasReminder)
                reminderTimestamp = source.ReadLong();

            // Attachments come back as a Parcelable array, and Cast throws InvalidCastException if
            // any element is not a ParcelableNoteAttachment.
            attachments = source.ReadParcelableArray(Class.ClassLoader)
                .Cast<ParcelableNoteAttachment>()
                .ToArray();
        }

        public void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags)
        {
            dest.WriteString(id);
            dest.WriteLong(creationTimestamp);
            dest.WriteString(textContent);
            dest.WriteBool(hasReminder);

            // Without a reminder the parcel holds string id, long creation time, string text, int
            // 0, then the attachment array; with a reminder, an extra long follows the 1.
            if (hasReminder)
                dest.WriteLong(reminderTimestamp.Value);

            dest.WriteParcelableArray(attachments.ToArray(), flags);
        }

        public Note Unpack(IDateTimeZoneConverter dateTimeConverter)
        {
            if (dateTimeConverter == null)
                throw new ArgumentNullException(nameof(dateTimeConverter));

            DateTime? reminderDate = null;

            // reminderDate stays null when there is no reminder, which matches the hasReminder
            // value passed beside it.
            if (hasReminder)
                reminderDate = dateTimeConverter.ConvertUnixTimeToLocalDateTime(reminderTimestamp.Value);

            return new Note(Guid.Parse(id), dateTimeConverter.ConvertUnixTimeToLocalDateTime(creationTimestamp),
                textContent, attachments.Select(att => att.Unpack(dateTimeConverter)).ToArray(), hasReminder,
                reminderDate);
        }
    }

    /// <summary>
    /// Holds a ContactIdentity as nine strings followed by two enum codes.
    /// </summary>
    public class ParcelableContactIdentity : Java.Lang.Object, IParcelable, IParcelRestorable
    {
        // ReSharper disable once UnusedMember.Global
        [ExportField("CREATOR")]
        public static IParcelableCreator GetCreator()
        {
            return new IRestorableParcelableCreator<ParcelableContactIdentity>();
        }

        private string name;
        private string email;
        private string countryCode;

        private string companyName;
        private string companySectorCode;
        private string photoFilename;
        private string jobTitle;
        private string cellphoneNumber;
        private string phoneNumber;
        private int genderCode;
        private int ageRangeCode;

        public ParcelableContactIdentity() { }

        public ParcelableContactIdentity(ContactIdentity identity)
        {
            if (identity == null)
                throw new ArgumentNullException(nameof(identity));

            name = identity.Name;
            email = identity.Email;
            countryCode = identity.CountryCode;

            companyName = identity.CompanyName;
            companySectorCode = identity.CompanySectorCode;
            photoFilename = identity.PhotoFilename;
            jobTitle = identity.JobTitle;
            cellphoneNumber = identity.CellphoneNumber;
            phoneNumber = identity.PhoneNumber;

            genderCode = (int) identity.Gender;
            ageRangeCode = (int) identity.AgeRange;
        }

        public int DescribeContents()
        {
            return 0;
        }

        public void RestoreFromParcel(Parcel source)
        {
            // The order must match WriteToParcel exactly: the nine strings, then the gender code,
            // then the age range code.
            name = source.ReadString();
            email = source.ReadString();
            countryCode = source.ReadString();
            companyName = source.ReadString();
            companySectorCode = source.ReadString();
            photoFilename = source.ReadString();
            jobTitle = source.ReadString();
            cellphoneNumber = source.ReadString();
            phoneNumber = source.ReadString();
            genderCode = source.ReadInt();
            ageRangeCode = source.ReadInt();
        }

        public void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags)
        {
            dest.WriteString(name);
            dest.WriteString(email);
            dest.WriteString(countryCode);
            dest.WriteString(companyName);
            dest.WriteString(companySectorCode);
            dest.WriteString(photoFilename);
            dest.WriteString(jobTitle);
            dest.WriteString(cellphoneNumber);
            dest.WriteString(phoneNumber);
            dest.WriteInt(genderCode);
            dest.WriteInt(ageRangeCode);
        }

        public ContactIdentity Unpack()
        {
            // The codes are cast back without a range check, so an unknown int gives an enum value
            // outside the declared names.
            var gender = (Gender) genderCode;
            var ageRange = (AgeRange) ageRangeCode;

            return new ContactIdentity(name, email, countryCode, companyName, companySectorCode, photoFilename,
                jobTitle, cellphoneNumber, phoneNumber, gender, ageRange);
        }
    }
}
