/*
 * Turns an event contacts manifest into display fields. The title is the event name, and the
 * subtitle is a resource format string filled with the used count and the allowance. Two flags
 * cover the over-limit warning and unlimited contacts. An allowance equal to the sentinel swaps
 * the number for an unlimited label, sets the unlimited flag and turns off the warning.
 */
using System;

using Android.Content;

using NorviMex.Common.DataModels.Contacts;

namespace NorviMex.Droid.DataRenderers
{
	public class ContactsManifestRenderer
	{
		/// <summary>
		/// Result holder whose values are set only through the constructor.
		/// </summary>
		public sealed class RenderFields
		{
			public string Title { get; private set; }
			public string Subtitle { get; private set; }
			public bool MustShowUsageWarning { get; private set; }
			public bool HasUnlockedContacts { get; private set; }

			public RenderFields (string title, string subtitle, bool mustShowUsageWarning, bool hasUnlockedContacts)
			{
				Title = title;
				Subtitle = subtitle;
				MustShowUsageWarning = mustShowUsageWarning;
				HasUnlockedContacts = hasUnlockedContacts;
			}
		}

		/// <summary>
		/// Sentinel allowance meaning no limit; every other value, including other negatives, is
		/// shown and compared as a number.
		/// </summary>
		public const int InfiniteContactsCount = -1;

		private Context context;

		public ContactsManifestRenderer (Context context)
		{
			if (context == null) {
				throw new ArgumentNullException ("context");
			}
			this.context = context;
		}

		public RenderFields RenderManifest (EventContactsManifest manifest)
		{
			if (manifest == null) {
				throw new ArgumentNullException ("manifest");
			}
			var subtitleFormat = context.Resources.GetString (Resource.String.event_contacts_manifest_subtitle_format);
			var allowanceText = "";
			if (manifest.ContactsAllowance == InfiniteContactsCount) {
				allowanceText = context.GetString (Resource.String.event_package_manifest_unlimited_contacts_manifest_label);
			} else {
				allowanceText = manifest.ContactsAllowance.ToString ();
			}

			var title = manifest.EventName;
			var subtitle = string.Format (subtitleFormat, manifest.UsedContacts, allowanceText);
			// Only strictly more than the allowance warns. Allowance 10 with 12 used gives "10"
			// and a warning, 10 used gives none. An allowance of -1 never warns, however many are
			// used.
			var mustShowUsageWarning = (manifest.ContactsAllowance != InfiniteContactsCount && manifest.UsedContacts > manifest.ContactsAllowance);
			var hasUnlockedContacts = manifest.ContactsAllowance == InfiniteContactsCount;
			return new RenderFields (title, subtitle, mustShowUsageWarning, hasUnlockedContacts);
		}
	}
}
