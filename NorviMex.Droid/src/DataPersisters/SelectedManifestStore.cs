using System;
using Android.Content;
using NorviMex.Common.DataAccess;
using NorviMex.Droid.Configuration;

namespace NorviMex.Droid.DataPersisters
{
	/// <summary>
	/// Keeps, per user, the event of the contacts manifest the contacts screen opens on: the
	/// anchored event that ContactsFragment reads from its preferences. -1 clears it, so the screen
	/// shows the list of manifests.
	/// </summary>
	public static class SelectedManifestStore
	{
		private const string PreferencesFile = "ContactsFragmentPrefs";
		private const string AnchoredEventIdPreference = "anchoredEventId";

		/// <summary>
		/// Stores the event id of the selected manifest for the logged-in user, or -1 for none.
		/// </summary>
		public static void StoreManifestSelection(Context context, long manifestEventId)
		{
			if (context == null)
			{
				throw new ArgumentNullException(nameof(context));
			}

			var currentUser = ServiceLocator.Get<IAuthenticationStore>().CachedProfile?.Username;
			if (currentUser == null)
			{
				return;
			}

			context.GetSharedPreferences(PreferencesFile, FileCreationMode.Private)
				.Edit()
				.PutLong($"{currentUser}_{AnchoredEventIdPreference}", manifestEventId)
				.Apply();
		}
	}
}
