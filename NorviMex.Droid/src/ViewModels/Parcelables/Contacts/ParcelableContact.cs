/*
 * Parcelable wrapper that carries a Contact across Android parcel boundaries. The constructor
 * copies a domain Contact, turning its creation date into UTC Unix time and its notes and identity
 * into parcelable forms. WriteToParcel writes these fields. RestoreFromParcel reads them back into
 * the empty instance that the generic creator builds. Unpack rebuilds a Contact with the date
 * converted to local time. A Parcel is read by position, so WriteToParcel and RestoreFromParcel
 * must keep the same field order and types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Java.Interop;
using NorviMex.Droid.Utility;
using Object = Java.Lang.Object;
using NorviMex.Common.Utility;
using NorviMex.Common.DataModels.Contacts;

namespace NorviMex.Droid.ViewModels.Parcelables.Contacts
{
    public class ParcelableContact : Object, IParcelable, IParcelRestorable
    {
        /// <summary>
        /// Exposes a static CREATOR field, which Android looks up by reflection when it reads this
        /// type from a parcel.
        /// </summary>
        [ExportField("CREATOR")]
        public static IParcelableCreator GetCreator()
        {
            return new IRestorableParcelableCreator<ParcelableContact>();
        }

        private string name;
        private int rating;
        private string username;
        private string photoFilename;
        private bool hasIdentity;
        private bool isWithinAllowance;
        private ParcelableContactIdentity identity;
        private IEnumerable<ParcelableNote> notes;
        private long creationTimestamp;

        /// <summary>
        /// Needed by the creator's new() constraint; the fields are filled later by
        /// RestoreFromParcel.
        /// </summary>
        public ParcelableContact() { }

        public ParcelableContact(Common.DataModels.Contacts.Contact contact, IDateTimeZoneConverter dateTimeConverter)
        {
            if (contact == null)
            {
                throw new ArgumentNullException(nameof(contact));
            }

            if (dateTimeConverter == null)
            {
                throw new ArgumentNullException(nameof(dateTimeConverter));
            }

            this.name = contact.Name;
            this.rating = contact.Rating;
            this.username = contact.Username;
            this.photoFilename = contact.PhotoFilename;
            this.hasIdentity = contact.HasIdentity;
            this.isWithinAllowance = contact.IsWithinAllowance;
            this.creationTimestamp = dateTimeConverter.ConvertDateTimeToUTCUnixTime(contact.CreationDate);
            // ToArray converts the notes once, so later enumerations in WriteToParcel and Unpack
            // don't repeat the Select.
            this.notes = contact.Notes.Select(note => new ParcelableNote(note, dateTimeConverter)).ToArray();

            // Without an identity the field stays null, and the flag guards every later use of it.
            if (hasIdentity)
            {
                this.identity = new ParcelableContactIdentity(contact.Identity);
            }
        }

        public int DescribeContents()
        {
            // 0 means the parcel holds no file descriptors.
            return 0;
        }

        public void RestoreFromParcel(Parcel source)
        {
            this.name = source.ReadString();
            this.rating = source.ReadInt();
            this.username = source.ReadString();
            this.photoFilename = source.ReadString();
            this.hasIdentity = source.ReadBool();
            this.isWithinAllowance = source.ReadBool();
            this.creationTimestamp = source.ReadLong();
            // The array comes back untyped, so each element is cast back to ParcelableNote, using
            // this class's loader to resolve the type.
            this.notes = source.ReadParcelableArray(Class.ClassLoader).Cast<ParcelableNote>().ToArray();

            // hasIdentity was read earlier in the same order as written, so this read only happens
            // when an identity was written.
            if (hasIdentity)
            {
                this.identity = (ParcelableContactIdentity)source.ReadParcelable(Class.ClassLoader);
            }
        }

        public void WriteToParcel(Parcel dest, ParcelableWriteFlags flags)
        {
            dest.WriteString(name);
            dest.WriteInt(rating);
            dest.WriteString(username);
            dest.WriteString(photoFilename);
            dest.WriteBool(hasIdentity);
            dest.WriteBool(isWithinAllowance);
            dest.WriteLong(creationTimestamp);
            // Written as an array to match ReadParcelableArray on restore.
            dest.WriteParcelableArray(notes.ToArray(), flags);

            if (hasIdentity)
            {
                dest.WriteParcelable(identity, flags);
            }
        }

        public Common.DataModels.Contacts.Contact Unpack(IDateTimeZoneConverter dateTimeConverter)
        {
            if (dateTimeConverter == null)
            {
                throw new ArgumentNullException(nameof(dateTimeConverter));
            }

            ContactIdentity identity = null;

            if (hasIdentity)
            {
                // Only unpacked under the flag, because this.identity is null when the contact has
                // no identity.
                identity = this.identity.Unpack();
            }

            var unpackedNotes = notes.Select(pNote => pNote.Unpack(dateTimeConverter)).ToArray();

            // The timestamp stored as UTC Unix time comes back as a local DateTime, reversing the
            // constructor's conversion.
            System.DateTime creationDate = dateTimeConverter.ConvertUnixTimeToLocalDateTime(creationTimestamp);

            return new Common.DataModels.Contacts.Contact(name, rating, username, photoFilename, hasIdentity,
                isWithinAllowance, unpackedNotes, identity, creationDate);
        }
    }
}
