using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Widget;
using Ninject;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels.Contacts;
using NorviMex.Common.PlatformServices;
using NorviMex.Common.Utility;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.DialogFragments;
using NorviMex.Droid.Fragments;
using NorviMex.Droid.Fragments.Common;
using NorviMex.Droid.Fragments.Contacts;
using NorviMex.Droid.ViewModels;
using NorviMex.Droid.WorkerFragments;
using Fragment = Android.Support.V4.App.Fragment;

namespace NorviMex.Droid.Activities
{
	/// <summary>
	/// The contacts screen: the user's contacts manifests and contacts, a contact's details and its
	/// notes. Opened with ContactAdditionRequestEventIdExtra, it starts adding a contact to that
	/// event. Contact changes are broadcast so the contacts worker's feed follows them.
	/// </summary>
	[Activity(Label = "@string/Contacts")]
	public class ContactsActivity : AppCompatActivity, ContactsFragment.INavigationCallbacks, IContactsFragmentHost,
		ContactDetailFragment.INavigationCallbacks, NoteDetailsFragment.INavigationCallbacks
	{
		/// <summary>
		/// The event to add a contact to; the event details screen sends it with a "From" extra of
		/// "2", which nothing here depends on.
		/// </summary>
		public const string ContactAdditionRequestEventIdExtra = "ContactAdditionRequestEventIdExtra";

		private const string IdSourceDialogTag = "ContactIdSourceDialog";
		private const string ScanAction = "com.google.zxing.client.android.SCAN";
		private const string ScanResultExtra = "SCAN_RESULT";
		private const int ScanRequestCode = 49374;

		private ICacheSynchronizationInvoker syncInvoker;
		private IDateTimeZoneConverter dateTimeConverter;

		private long newContactEventId;
		private string newContactName;

		/// <summary>
		/// The event of the contact added or shown, whose manifest its addition or removal changes.
		/// </summary>
		private long contactEventId;

		/// <summary>
		/// The retained worker that feeds the contacts list with contact changes.
		/// </summary>
		public ContactsWorkerFragment WorkerFragment { get; private set; }

		/// <summary>
		/// The event of the contact addition this screen was opened for; -1 when none is pending.
		/// </summary>
		public long ContactAdditionRequestEventId { get; private set; }

		public bool ContactAdditionRequestPending => ContactAdditionRequestEventId != -1;

		[Inject]
		public void ProvideDependencies(ICacheSynchronizationInvoker syncInvoker, IDateTimeZoneConverter dateTimeConverter)
		{
			if (syncInvoker == null)
			{
				throw new ArgumentNullException(nameof(syncInvoker));
			}
			if (dateTimeConverter == null)
			{
				throw new ArgumentNullException(nameof(dateTimeConverter));
			}

			this.syncInvoker = syncInvoker;
			this.dateTimeConverter = dateTimeConverter;
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			ServiceLocator.Inject(this);

			SetContentView(Resource.Layout.GenericFragmentContainer);
			ContactAdditionRequestEventId = Intent.GetLongExtra(ContactAdditionRequestEventIdExtra, -1);

			// A headless, retained worker; the contacts list reads it from here when it attaches.
			WorkerFragment = SupportFragmentManager.FindFragmentByTag(nameof(ContactsWorkerFragment)) as ContactsWorkerFragment;
			if (WorkerFragment == null)
			{
				WorkerFragment = new ContactsWorkerFragment();
				SupportFragmentManager.BeginTransaction().Add(WorkerFragment, nameof(ContactsWorkerFragment)).Commit();
			}

			if (savedInstanceState == null)
			{
				SupportFragmentManager.BeginTransaction()
					.Add(Resource.Id.FragmentContainer, ContactsFragment.NewInstance(ContactAdditionRequestEventId), nameof(ContactsFragment))
					.Commit();
			}
		}

		/// <summary>
		/// A screen that can veto going back (unsaved changes) is asked first.
		/// </summary>
		public override void OnBackPressed()
		{
			var backButtonOverride = SupportFragmentManager.FindFragmentById(Resource.Id.FragmentContainer) as IBackButtonOverride;
			if (backButtonOverride != null && !backButtonOverride.CanUserGoBack())
			{
				return;
			}

			base.OnBackPressed();
		}

		private void ShowFragment(Fragment fragment)
		{
			SupportFragmentManager.BeginTransaction()
				.Replace(Resource.Id.FragmentContainer, fragment)
				.AddToBackStack(null)
				.Commit();
		}

		#region Adding contacts

		public void OnContactAdditionRequested(long eventId, string defaultName, ContactsFragment.ContactIdSource idSource)
		{
			switch (idSource)
			{
				case ContactsFragment.ContactIdSource.AutomaticId:
					AddContact(eventId, defaultName, NewContactIdStrategy.AutomaticGUID);
					break;
				case ContactsFragment.ContactIdSource.CameraScan:
					AddContact(eventId, defaultName, NewContactIdStrategy.Camera);
					break;
				default:
					AddContact(eventId, defaultName, NewContactIdStrategy.UserInput);
					break;
			}
		}

		public void CreateContact(NewContactIdStrategy idStrategy, long eventId)
		{
			// Without a default name, a new contact is named after its id.
			AddContact(eventId, null, idStrategy);
		}

		private void AddContact(long eventId, string defaultName, NewContactIdStrategy idStrategy)
		{
			newContactEventId = eventId;
			contactEventId = eventId;
			newContactName = defaultName;

			switch (idStrategy)
			{
				case NewContactIdStrategy.AutomaticGUID:
					ShowNewContact(Guid.NewGuid().ToString());
					break;
				case NewContactIdStrategy.Camera:
					StartBarcodeScan();
					break;
				default:
					var idSourceDialog = new ContactIdSourceDialogFragment();
					idSourceDialog.IdSourceDetermined += OnContactIdSourceDetermined;
					idSourceDialog.Show(SupportFragmentManager, IdSourceDialogTag);
					break;
			}
		}

		private void OnContactIdSourceDetermined(object sender, ContactIdSourceDialogFragment.SourceSpecification specification)
		{
			switch (specification.IdSource)
			{
				case ContactIdSourceDialogFragment.ContactIdSource.ManualEntry:
					ShowNewContact(specification.ContactIdText.Trim());
					break;
				case ContactIdSourceDialogFragment.ContactIdSource.BarcodeScan:
					StartBarcodeScan();
					break;
			}
		}

		/// <summary>
		/// Asks a barcode scanner app for the contact's code.
		/// </summary>
		private void StartBarcodeScan()
		{
			var scanIntent = new Intent(ScanAction);
			if (scanIntent.ResolveActivity(PackageManager) == null)
			{
				Toast.MakeText(this, Resource.String.BarcodeScanError, ToastLength.Long).Show();
				return;
			}

			StartActivityForResult(scanIntent, ScanRequestCode);
		}

		protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);

			var scannedText = data?.GetStringExtra(ScanResultExtra);
			if (requestCode != ScanRequestCode || resultCode != Result.Ok || string.IsNullOrWhiteSpace(scannedText))
			{
				return;
			}

			// A shared profile code holds the name and then the id, one a line; the id comes last.
			var lines = scannedText.Trim().Split('\n');
			ShowNewContact(lines[lines.Length - 1].Trim());
		}

		private void ShowNewContact(string contactUsername)
		{
			ShowFragment(ContactDetailFragment.NewInstance(newContactEventId, contactUsername, true, newContactName ?? contactUsername));
		}

		#endregion

		#region Contacts lists

		public void ShowContactDetails(Contact selectedContact, long eventId)
		{
			contactEventId = eventId;
			ShowFragment(ContactDetailFragment.NewInstance(eventId, selectedContact.Username, false));
		}

		public void ShowLoginScreen()
		{
			// The contacts list reloads when the login screen reports a login.
			StartActivity(new Intent(this, typeof(LoginActivity)));
		}

		/// <summary>
		/// Explains the contacts report; its button opens the event's unlock page in the browser.
		/// </summary>
		public void ShowDownloadReportView(long eventId)
		{
			var reportView = LayoutInflater.Inflate(Resource.Layout.TutorialContactsReport, null);
			reportView.FindViewById(Resource.Id.UnlockContactsButton).Click += delegate
			{
				var unlockUrl = string.Format(GetString(Resource.String.ContactsUnlockUrlFormat), eventId);
				StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(unlockUrl)));
			};
			new Android.Support.V7.App.AlertDialog.Builder(this).SetTitle(Resource.String.DownloadContactsReport).SetView(reportView).Show();
		}

		public void ShowManifestDetails(EventContactsManifest selectedManifest)
		{
			ShowContactsList(selectedManifest);
		}

		public void ShowContactsList(EventContactsManifest manifest)
		{
			ShowFragment(ContactsListFragment.NewInstance(manifest));
		}

		public void ShowManifestsList()
		{
			ShowFragment(ContactsFragment.NewInstance());
		}

		public void ClearContactAdditionRequest()
		{
			ContactAdditionRequestEventId = -1;
		}

		public void ExecuteSynchronization()
		{
			syncInvoker.InvokeDataSynchronizationAsync();
		}

		#endregion

		#region Contact details and notes

		public void ShowContactsList()
		{
			SupportFragmentManager.PopBackStack();
		}

		public void OnContactAdditionSuccess(Contact newContact)
		{
			ContactChangeBroadcasts.IssueContactChangedBroadcast(this, newContact, DataChangeType.Addition, dateTimeConverter);
			UpdateContactsManifest();
		}

		public void OnContactUpdateSuccess(Contact updatedContact)
		{
			ContactChangeBroadcasts.IssueContactChangedBroadcast(this, updatedContact, DataChangeType.Modification, dateTimeConverter);
		}

		public void OnContactRemovalSuccess(Contact removedContact)
		{
			ContactChangeBroadcasts.IssueContactChangedBroadcast(this, removedContact, DataChangeType.Removal, dateTimeConverter);
			UpdateContactsManifest();
		}

		/// <summary>
		/// Hands the contacts list the manifest of the contact's event, with the contact counted or no longer counted.
		/// </summary>
		private async void UpdateContactsManifest()
		{
			var manifests = await ServiceLocator.Get<IContactsProvider>().GetEventContactsManifestsAsync();
			(SupportFragmentManager.FindFragmentByTag(nameof(ContactsFragment)) as ContactsFragment)?.UpdateManifest(manifests.First(manifest => manifest.EventId == contactEventId));
		}

		public void ShowNoteDetails(NoteDetailsFragment.NoteDisplayAction action, bool createNote, long eventId, string contactUsername,
			Guid? noteId = null, string noteName = null, int? noteColor = null)
		{
			ShowFragment(NoteDetailsFragment.NewInstance(action, createNote, eventId, contactUsername, noteId, noteName, noteColor));
		}

		public void GoBackToContactDetails()
		{
			SupportFragmentManager.PopBackStack();
		}

		#endregion
	}
}
