/*
 * Lets an EventContactsManifest travel inside an Android Parcel as a long, a string and two ints.
 * RestoreFromParcel reads these fields in the order WriteToParcel writes them and builds a new
 * manifest from them. The parameterless constructor leaves the manifest null, so Unparcel returns
 * null until one of the other two paths has set it.
 */
using System;

using Android.OS;
using Android.Runtime;

using NorviMex.Common.DataModels.Contacts;
using NorviMex.Droid.Utility;

namespace NorviMex.Droid.ViewModels
{
	public class ParcelableEventContactManifest : Java.Lang.Object, IParcelable, IParcelRestorable
	{
		private EventContactsManifest manifest;

		[Java.Interop.ExportField("CREATOR")]
		public static IParcelableCreator GetCreator()
		{
			return new IRestorableParcelableCreator<ParcelableEventContactManifest>();
		}

		public ParcelableEventContactManifest()
		{
		}

		public ParcelableEventContactManifest(EventContactsManifest source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}

			this.manifest = source;
		}

		public int DescribeContents()
		{
			return 0;
		}

		public void RestoreFromParcel(Parcel source)
		{
			// The read order must match WriteToParcel exactly: event id, name, contacts allowance,
			// used contacts. Swapping the two int reads would swap allowance and usage with no
			// error.
			long eventId = source.ReadLong();
			string eventName = source.ReadString();
			int contactsAllowance = source.ReadInt();
			int usedContacts = source.ReadInt();

			EventContactsManifest packed = new EventContactsManifest(eventId, eventName, contactsAllowance, usedContacts);
			this.manifest = packed;
		}

		public void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags)
		{
			dest.WriteLong(manifest.EventId);
			dest.WriteString(manifest.EventName);
			dest.WriteInt(manifest.ContactsAllowance);
			dest.WriteInt(manifest.UsedContacts);
		}

		public EventContactsManifest Unparcel()
		{
			return this.manifest;
		}
	}
}
