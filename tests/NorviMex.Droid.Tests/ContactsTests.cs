/*
 * Drives the contacts feature through the app's screens, a ContactsLoader and the model types
 * beneath them. Each test starts from the shared fixture, which the constructor resets, and
 * usually logs in and opens a screen through the helpers below. It then acts on views by resource
 * id and checks up to three places: the visible texts, the SQLite cache read with ExecuteScalar,
 * and the web service reached over HTTP. Helpers called without a receiver come from AppFixture
 * through the static using, and every test in the class belongs to one xUnit collection, so they
 * run one at a time. The last tests need no screen: they check change events, parcels, broadcasts
 * and manifest texts directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json.Nodes;
using Android.Content;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels.Contacts;
using NorviMex.Common.DataModels.Enumerations;
using NorviMex.Common.Exceptions;
using NorviMex.Common.PlatformServices;
using NorviMex.Common.Utility;
using NorviMex.Droid.Activities;
using NorviMex.Droid.Activities.Utility;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.DataRenderers;
using NorviMex.Droid.Fragments;
using NorviMex.Droid.Fragments.Contacts;
using NorviMex.Droid.Loaders;
using NorviMex.Droid.Tests.Support;
using NorviMex.Droid.ViewModels;
using NorviMex.Droid.ViewModels.Parcelables.Contacts;
using Square.Picasso;
using Xunit;
using static NorviMex.Droid.Tests.Support.AppFixture;

namespace NorviMex.Droid.Tests
{
    /// <summary>
    /// Contacts and notes: the contacts screen over the synchronized SQLite cache, the contacts loader, and the change
    /// events, parcels and manifest texts they rest on.
    /// </summary>
    [Collection(AppCollection.Name)]
    public class ContactsTests
    {
        /// <summary>
        /// xUnit passes the same collection fixture instance to every test class in the collection.
        /// </summary>
        private readonly AppFixture app;

        public ContactsTests(AppFixture app)
        {
            this.app = app;
            // xUnit builds a new instance of this class for each test, so Reset runs before every
            // test.
            app.Reset();
        }

        /// <summary>
        /// Returns the texts of the visible TextViews with the given id, in the order Visible
        /// yields them. The array is empty when no such view is shown, which the sign-up test
        /// checks for.
        /// </summary>
        private static string[] Texts(int id) => Visible().OfType<TextView>().Where(v => v.Id == id).Select(v => v.Text).ToArray();

        private static ContactsActivity OpenContactsScreen(AppFixture app)
        {
            app.LogIn();
            app.Start(typeof(ContactsActivity));
            // IsType both asserts that the contacts screen came to the front and returns it typed,
            // so callers can call its methods.
            return Assert.IsType<ContactsActivity>(StandIn.ForegroundActivity);
        }

        /// <summary>Opens the contacts of event 2 as its "Contacts" button does: its list, with the add menu open.</summary>
        private static void OpenEventContacts(AppFixture app)
        {
            app.LogIn();
            app.Start(typeof(ContactsActivity), intent => intent.PutExtra(ContactsActivity.ContactAdditionRequestEventIdExtra, 2L));
        }

        /// <summary>Adds a contact with an automatic id and opens a new note of it.</summary>
        private static void WriteNoteOfNewContact(AppFixture app)
        {
            OpenEventContacts(app);
            Tap(Resource.Id.ContactsFragment_AddContactsMenu_FastButton);
            // Order matters: the note button is tapped after the fast add, so the note belongs to
            // the contact that add created.
            Tap(Resource.Id.write_note_button);
        }

        /// <summary>Collects what a contacts loader delivers.</summary>
        private class LoaderResults : Java.Lang.Object, LoaderManager.ILoaderCallbacks
        {
            /// <summary>
            /// Collects every response in arrival order. Tests read the last one, or all but the
            /// last, so the order of loader calls must match the order of the checks.
            /// </summary>
            public readonly List<ContactsLoader.IResponse> Responses = new List<ContactsLoader.IResponse>();
            /// <summary>
            /// The id and args are ignored: whatever id InitLoader gets, a ContactsLoader over the
            /// foreground activity is created.
            /// </summary>
            public Android.Support.V4.Content.Loader OnCreateLoader(int id, Bundle args) => new ContactsLoader(StandIn.ForegroundActivity);
            public void OnLoadFinished(Android.Support.V4.Content.Loader loader, Java.Lang.Object data) => Responses.Add((ContactsLoader.IResponse)data);
            public void OnLoaderReset(Android.Support.V4.Content.Loader loader) { }
            /// <summary>
            /// The cast throws if the last response is of another type, and Last throws on an empty
            /// list, so call this only after Pump has delivered the expected response.
            /// </summary>
            public T Last<T>() where T : ContactsLoader.IResponse => (T)Responses.Last();
        }

        [Fact]
        public void ContactTypedOnAnEventsListReachesTheCacheAndTheListAndCountsAgainstTheAllowance()
        {
            var activity = OpenContactsScreen(app);
            // The synchronization on opening brought the manifests of the events the user follows.
            Assert.Equal(new[] { "Expo Moda Textil", "Foro de Innovación" }, Texts(Resource.Id.ContactManifestCard_EventName));
            // Index 1 is the second card, the one for event 2, which the steps below add a contact
            // to; it starts at 0 used.
            Assert.Equal("0 of 50 contacts", Texts(Resource.Id.ContactManifestCard_ContactsAmount)[1]);

            // Wait blocks on the async provider call, and the manifest of event 2 is picked by its
            // id rather than by its position.
            var manifest = Wait(() => ServiceLocator.Get<IContactsProvider>().GetEventContactsManifestsAsync()).Single(m => m.EventId == 2);
            activity.ShowContactsList(manifest);
            Pump();
            Tap(Resource.Id.fab_new_contact_manual);
            Type(Resource.Id.contact_scan_username_editText, "marta.ruiz");
            Tap(Resource.Id.contact_scan_username_confirmation_img_btn);
            // Confirming the username also fills the name field with it.
            Assert.Equal("marta.ruiz", View<EditText>(Resource.Id.contact_name_text).Text);
            // With the name cleared, applying the changes on leaving keeps the form open with its error.
            Type(Resource.Id.contact_name_text, "");
            StandIn.Back();
            Tap(Resource.String.action_apply, text: true);
            Assert.True(View<Android.Support.Design.Widget.TextInputLayout>(Resource.Id.contact_name_label_parent).ErrorEnabled);
            // The name is typed again so the second Back can leave the form.
            Type(Resource.Id.contact_name_text, "marta.ruiz");

            StandIn.Back();
            Pump();
            Assert.Equal(new[] { "marta.ruiz" }, Texts(Resource.Id.ContactViewContactNameTextView));
            Assert.Equal(new[] { "Foro de Innovación", "1 of 50 contacts" }, new[] { Texts(Resource.Id.EventTitleLabel)[0], Texts(Resource.Id.UsageRatingLabel)[0] });
            // Checks that the row sits in the cache and has not yet been uploaded
            // (UploadedToServer = 0). The two ? placeholders take the owner and the contact
            // username, in that order.
            var stored = ServiceLocator.Get<ISQLiteConnectionProvider>().GetSQLiteConnection().ExecuteScalar<long>(
                "SELECT COUNT(*) FROM CachedNorviMexContacts WHERE OwnerUsername = ? AND EventId = 2 AND ContactUsername = ? AND UploadedToServer = 0",
                "ana.lopez", "marta.ruiz");
            Assert.Equal(1, stored);
        }

        [Fact]
        public void ContactAddedFromTheEventsListIsCountedInItsHeader()
        {
            OpenEventContacts(app);
            // Reads the count from the header's first word, e.g. "3 of 50 contacts" gives 3, so
            // the test holds whatever the event had before.
            var used = int.Parse(Texts(Resource.Id.UsageRatingLabel).Single().Split(' ')[0]);
            Tap(Resource.Id.ContactsFragment_AddContactsMenu_FastButton);
            // Back from the contact form, the header must show one more, e.g. 3 becomes "4 of 50
            // contacts".
            StandIn.Back();
            Pump();
            Assert.Equal($"{used + 1} of 50 contacts", Texts(Resource.Id.UsageRatingLabel).Single());

            // With the list still open behind the home, she logs out and a new visitor, who has no saved event, signs up:
            // his contacts screen lists the events to choose from.
            app.Start(typeof(EventsActivity));
            // Logging out goes through the events screen's options menu and then a confirmation
            // tapped by its text.
            StandIn.OptionsMenu.PerformIdentifierAction(Resource.Id.LogOutMenuItem, 0);
            Pump();
            Tap(Resource.String.LogOut, text: true);
            SignUpFromMyEvents();
            StandIn.Back();
            Pump();
            Assert.IsType<ContactsActivity>(StandIn.ForegroundActivity);
            // The new account's screen offers events to choose from instead of one event's list,
            // so no usage header is shown.
            Assert.Empty(Texts(Resource.Id.UsageRatingLabel));
        }

        [Fact]
        public void UnlockShowsTheContactsReportWhoseButtonHandsTheEventsUnlockPageToTheBrowser()
        {
            OpenEventContacts(app);
            Tap(Resource.Id.ChangeEventButton);
            // The unlock button ends in an intent to another app, not a screen of this one. The
            // last such intent must be a view action on event 2's unlock page.
            Tap(Resource.Id.UnlockContactsButton);
            var page = StandIn.IntentsToOtherApps.Last();
            Assert.Equal((Intent.ActionView, "https://eventcontacts.example/events/2/contacts/unlock"), (page.Action, page.Data.ToString()));
            // After the unlock, the header is still shown and is still counted against the
            // allowance of 50.
            Assert.EndsWith(" of 50 contacts", Texts(Resource.Id.UsageRatingLabel).Single());
        }

        [Fact]
        public void VoiceNoteRecordedIsAttachedWithItsLengthAndUploadedAtTheNextSync()
        {
            WriteNoteOfNewContact(app);
            View<View>(Resource.Id.AddRecordingBu).PerformClick();
            // Recording starts on the click and runs while the clock is pumped two seconds, so the
            // length label must show at least one second.
            StandIn.Pump(TimeSpan.FromSeconds(2));
            Tap(Resource.String.finish, text: true);
            // The label is parsed as minutes and seconds, e.g. "00:02" gives two seconds.
            Assert.True(TimeSpan.ParseExact(View<TextView>(Resource.Id.AttachmentFileLengthLabel).Text, @"mm\:ss", null) >= TimeSpan.FromSeconds(1));

            StandIn.Sync();
            Pump();
            // After the sync, the attachment row marked as uploaded gives the file name, and the
            // enum is cast to int to match the stored type id. The file downloaded from the
            // service must equal the local file of that name, byte for byte.
            var recording = ServiceLocator.Get<ISQLiteConnectionProvider>().GetSQLiteConnection().ExecuteScalar<string>(
                "SELECT Filename FROM CachedContactNoteAttachments WHERE AttachmentTypeId = ? AND UploadedToServer = 1", (int)NoteAttachmentType.Audio);
            var uploaded = new MemoryStream();
            using (var download = Wait(() => ServiceLocator.Get<IFileProvider>().DownloadFileAsStreamAsync(recording, FileContainer.NoteAttachments)))
                download.CopyTo(uploaded);
            Assert.Equal(File.ReadAllBytes(ServiceLocator.Get<IFileRepository>().GetCompletePathToFilename(recording)), uploaded.ToArray());
        }

        [Fact]
        public void NoteWithAPictureAddedOnAnotherDeviceToAContactThePhoneHasComesDownAtTheNextSync()
        {
            OpenEventContacts(app);
            // A fresh username for each run, so the contact looked up on the service below is this
            // run's alone.
            var username = $"guest.{Guid.NewGuid():N}";
            Tap(Resource.Id.ContactsFragment_AddContactsMenu_ManualButton);
            Type(Resource.Id.contact_scan_username_editText, username);
            Tap(Resource.Id.contact_scan_username_confirmation_img_btn);
            // The first sync uploads the new contact, so the service lists it for the HTTP calls
            // below.
            StandIn.Sync();
            Pump();

            // Her second device, with her token, adds a note with a picture to that contact.
            Wait(() => ServiceLocator.Get<IFileProvider>().UploadFileAsync(new MemoryStream(new byte[] { 1, 2, 3 }), username + ".jpg", FileContainer.NoteAttachments));
            using (var http = new HttpClient())
            {
                // Requests carry the signed-in user's token in the X-NORVIMEX-TOKEN header, as
                // another device of the same user would.
                http.DefaultRequestHeaders.Add("X-NORVIMEX-TOKEN", ServiceLocator.Get<IAuthenticationStore>().CachedProfile.AuthToken);
                // The contact is found among all of hers by scanid, which holds the username typed
                // above; Single fails if it is missing or listed twice.
                var contact = JsonNode.Parse(Wait(() => http.GetStringAsync(app.ServiceBase + "api/contact/allmycontact"))).AsArray().Single(c => (string)c["scanid"] == username);
                // The JSON keys are used exactly as written. dateCreate is deep-cloned because a
                // JsonNode already attached to contact cannot be added under a second parent.
                var attachment = new JsonObject { ["guid"] = Guid.NewGuid().ToString(), ["urlNoteAtachment"] = username + ".jpg", ["dateCreate"] = contact["dateCreate"].DeepClone(), ["noteType"] = (int)NoteAttachmentType.Image };
                contact["notes"].AsArray().Add(new JsonObject { ["guid"] = Guid.NewGuid().ToString(), ["textNote"] = "Llamar el lunes", ["hasReminder"] = false,
                    ["dateCreate"] = contact["dateCreate"].DeepClone(), ["atachmentNote"] = new JsonArray(attachment) });
                // The whole contact is posted back with the extra note, and
                // EnsureSuccessStatusCode fails the test on any non-success status.
                Wait(() => http.PostAsync(app.ServiceBase + "api/contact", new StringContent(contact.ToJsonString(), Encoding.UTF8, "application/json"))).EnsureSuccessStatusCode();
            }

            // The second sync must bring the note into CachedContactNotes and the picture into the
            // local file repository.
            StandIn.Sync();
            Pump();
            var notes = ServiceLocator.Get<ISQLiteConnectionProvider>().GetSQLiteConnection().ExecuteScalar<long>(
                "SELECT COUNT(*) FROM CachedContactNotes WHERE ContactUsername = ? AND TextContent = ?", username, "Llamar el lunes");
            Assert.Equal(1, notes);
            Assert.True(ServiceLocator.Get<IFileRepository>().FileExists(username + ".jpg"));
        }

        [Fact]
        public void ReminderPickedThroughTheDateAndTimePickersIsSavedOnTheNote()
        {
            OpenEventContacts(app);
            Tap(Resource.Id.ContactsFragment_AddContactsMenu_FastButton);
            Tap(Resource.Id.add_reminder_button);
            // The reminder falls in next year, so it is in the future whatever day the test runs:
            // 15 March at 14:30.
            var reminder = new DateTime(DateTime.Today.Year + 1, 3, 15, 14, 30, 0);
            Type(Resource.Id.date_picker_year, reminder.Year.ToString());
            Type(Resource.Id.date_picker_month, "3");
            Type(Resource.Id.date_picker_day, "15");
            // The first ok closes the date picker and leads to the time fields; after the second,
            // no dialog may remain open.
            Tap(Resource.Id.ok);
            Type(Resource.Id.hours, "14");
            Type(Resource.Id.minutes, "30");
            Tap(Resource.Id.ok);
            Assert.Null(StandIn.OpenDialog);
            // The expected text comes from DateTime.ToString in the current culture, so it follows
            // the same format as the label.
            Assert.Equal(reminder.ToString(), View<TextView>(Resource.Id.ReminderDateLabel).Text);

            StandIn.Back();
            Pump();
            // Back in the list, the note's content line shows the reminder, since the note has no
            // text.
            Assert.Equal(new[] { reminder.ToString() }, Texts(Resource.Id.note_content));
        }

        [Fact]
        public void PhotoFromTheCameraIsAttachedToTheNoteAndShownFullScreen()
        {
            WriteNoteOfNewContact(app);
            Tap(Resource.Id.AddPictureBu);
            var photo = new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 };
            // The camera request carries its output Uri in MediaStore.ExtraOutput. The test writes
            // the bytes there itself and answers Ok with no data, so the screen must pick the
            // photo up from that Uri.
            var output = (Android.Net.Uri)StandIn.PendingRequest.GetParcelableExtra(MediaStore.ExtraOutput);
            using (var written = Android.App.Application.Context.ContentResolver.OpenOutputStream(output)) written.Write(photo, 0, photo.Length);
            StandIn.AnswerRequest(Android.App.Result.Ok, null);
            Pump();

            Tap(Resource.Id.imgAttachment);
            Assert.IsType<PictureViewActivity>(StandIn.ForegroundActivity);
            // The full-screen view must load a local file whose bytes are exactly the ones written
            // above.
            Assert.Equal(photo, File.ReadAllBytes(new Uri(PicassoStandIn.SourceOf(View<ImageView>(Resource.Id.PicturePreviewImageView))).LocalPath));
        }

        [Fact]
        public void NoteWithTextAndAPictureIsCreatedEditedAndDeletedThroughTheLoader()
        {
            var activity = OpenContactsScreen(app);
            var results = new LoaderResults();
            // The id 61 is ignored by the callbacks. InitLoader returns the loader that
            // OnCreateLoader made, and the cast gives access to its methods.
            var loader = (ContactsLoader)activity.SupportLoaderManager.InitLoader(61, null, results);
            var files = ServiceLocator.Get<IFileRepository>();
            // card.jpg is stored first so the attachment below names an existing file, whose
            // removal is checked at the end.
            Wait(() => files.StoreFileAsync(new byte[] { 1, 2, 3 }, "card.jpg"));

            loader.GetOrCreateContact(1, "luis.prado", "Luis Prado");
            Pump();
            // Pump runs after each step whose result the next one reads; the note's Id comes from
            // the last response.
            loader.CreateNote(1, "luis.prado");
            Pump();
            var note = results.Last<ContactsLoader.Response<Note>>().Response;
            // Rebuilds the note with new text while keeping its id, date and attachments, and with
            // no reminder.
            loader.UpdateNote(new Note(note.Id, note.CreationDate, "Wants fabric samples", note.Attachments, false, null));
            loader.AddNoteAttachment(note.Id, "card.jpg", NoteAttachmentType.Image);
            // The update, the attachment and the fetch are queued before a single Pump; the last
            // response is the fetch, which must show both changes.
            loader.FetchNoteDetails(note.Id);
            Pump();
            var edited = results.Last<ContactsLoader.Response<Note>>().Response;
            Assert.Equal("Wants fabric samples", edited.TextContent);
            Assert.Equal(new[] { ("card.jpg", NoteAttachmentType.Image) }, edited.Attachments.Select(a => (a.Filename, a.Type)));

            // On the note's screen the picture opens full screen.
            activity.ShowNoteDetails(NoteDetailsFragment.NoteDisplayAction.ShowDetail, false, 1, "luis.prado", note.Id);
            Pump();
            Assert.Equal("Wants fabric samples", View<EditText>(Resource.Id.NoteTextContent).Text);
            Tap(Resource.Id.imgAttachment);
            Assert.IsType<PictureViewActivity>(StandIn.ForegroundActivity);
            Assert.Equal("file://" + files.GetCompletePathToFilename("card.jpg"), PicassoStandIn.SourceOf(View<ImageView>(Resource.Id.PicturePreviewImageView)));
            StandIn.Back();
            Pump();

            // Removes the attachment and deletes the note, then fetches the deleted note, which
            // must fail with ResourceNotFoundException. No earlier response may carry an
            // exception, and the last three must come in the order of the calls.
            loader.RemoveNoteAttachment(note.Id, "card.jpg");
            loader.DeleteNote(note.Id);
            Pump();
            loader.FetchNoteDetails(note.Id);
            Pump();
            Assert.All(results.Responses.Take(results.Responses.Count - 1), r => Assert.Null(((LoaderResponse)r).Exception));
            Assert.False(files.FileExists("card.jpg"));
            Assert.IsType<ResourceNotFoundException>(results.Last<ContactsLoader.Response<Note>>().Exception);
            Assert.Equal(new[] { ContactsLoader.ResultType.AttachmentRemoval, ContactsLoader.ResultType.NoteDeletion, ContactsLoader.ResultType.NoteDetails },
                results.Responses.Skip(results.Responses.Count - 3).Select(r => r.ResponseType));
        }

        [Fact]
        public void OnlyNoneCarriesNoObjectAndContactsAndManifestsSurviveParcelsAndBroadcasts()
        {
            // Passing a null object is accepted with None and throws with Addition.
            Assert.Null(new DataChangeEvent<Contact>(null, DataChangeType.None).ChangeObject);
            Assert.Throws<ArgumentNullException>(() => new DataChangeEvent<Contact>(null, DataChangeType.Addition));

            var converter = ServiceLocator.Get<IDateTimeZoneConverter>();
            var created = new DateTime(2030, 5, 1, 9, 30, 0);
            var note = new Note(Guid.NewGuid(), created, "Wants samples", new[] { new NoteAttachment(Guid.NewGuid(), NoteAttachmentType.Audio, "voice.mp3", created) }, true, created.AddDays(1));
            var contact = new Contact("Luis Prado", 4, "luis.prado", null, false, true, new[] { note }, null, created);

            // Both parcelables are written into one parcel and read back in the same order,
            // contact first, because a parcel is read sequentially.
            var parcel = new Parcel();
            new ParcelableContact(contact, converter).WriteToParcel(parcel, 0);
            new ParcelableEventContactManifest(new EventContactsManifest(2, "Foro de Innovación", 50, 3)).WriteToParcel(parcel, 0);
            // The same converter is given when packing and unpacking the contact, so its dates
            // must come back equal.
            var restored = ((ParcelableContact)ParcelableContact.GetCreator().CreateFromParcel(parcel)).Unpack(converter);
            var manifest = ((ParcelableEventContactManifest)ParcelableEventContactManifest.GetCreator().CreateFromParcel(parcel)).Unparcel();
            Assert.Equal(("Luis Prado", 4, "luis.prado", true, created), (restored.Name, restored.Rating, restored.Username, restored.IsWithinAllowance, restored.CreationDate));
            var restoredNote = restored.Notes.Single();
            Assert.Equal((note.Id, "Wants samples", note.ReminderDate, "voice.mp3"), (restoredNote.Id, restoredNote.TextContent, restoredNote.ReminderDate, restoredNote.Attachments.Single().Filename));
            Assert.Equal((2L, "Foro de Innovación", 50, 3), (manifest.EventId, manifest.EventName, manifest.ContactsAllowance, manifest.UsedContacts));

            var context = Android.App.Application.Context;
            DataChangeEvent<Contact> received = null;
            // The listener is disposed after Pump, so the broadcast must arrive before the using
            // block ends.
            using (var listener = ContactChangeBroadcasts.GetContactChangesListener(context))
            {
                listener.BroadcastReceived += (sender, intent) => received = ContactChangeBroadcasts.ResolveBroadcastIntent(intent, converter);
                ContactChangeBroadcasts.IssueContactChangedBroadcast(context, contact, DataChangeType.Removal, converter);
                Pump();
            }
            Assert.Equal((DataChangeType.Removal, "luis.prado"), (received.Change, received.ChangeObject.Username));
        }

        [Fact]
        public void ManifestTextShowsUsageAgainstTheAllowanceAndWarnsOnlyAboveIt()
        {
            var renderer = new ContactsManifestRenderer(Android.App.Application.Context);
            // Each pair is the allowance and the number used. With -1 the text says unlimited and
            // HasUnlockedContacts is true; at 10 of 10 there is no warning; only above the
            // allowance, at 12 of 10, is the warning set.
            var fields = new[] { (-1, 3), (10, 10), (10, 12) }
                .Select(m => renderer.RenderManifest(new EventContactsManifest(1, "Expo Moda Textil", m.Item1, m.Item2)))
                .Select(f => (f.Title, f.Subtitle, f.MustShowUsageWarning, f.HasUnlockedContacts));
            Assert.Equal(new[]
            {
                ("Expo Moda Textil", "3 of unlimited contacts", false, true),
                ("Expo Moda Textil", "10 of 10 contacts", false, false),
                ("Expo Moda Textil", "12 of 10 contacts", true, false),
            }, fields);
        }
    }
}
