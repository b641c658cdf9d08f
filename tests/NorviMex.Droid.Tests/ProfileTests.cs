/*
 * Drives the profile screens and checks each outcome against the service as well as the views:
 * what the account store keeps, what a direct HTTP request with the stored token returns, and what
 * a second user sees. Each test runs on the shared AppFixture, reset in its constructor. Menu
 * fires an options item and pumps before anything is read. AnswerWithAPicture writes a file and
 * answers the pending chooser request with its file URI, which is how the tests supply a photo.
 * The code-sharing test resets the app halfway to act as a second user, who scans the decoded code
 * and finds the first user among her contacts after a synchronization.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Widget;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels.Enumerations;
using NorviMex.Common.DataModels.Requests;
using NorviMex.Droid.Activities;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.Tests.Support;
using Square.Picasso;
using Xunit;
using static NorviMex.Droid.Tests.Support.AppFixture;

namespace NorviMex.Droid.Tests
{
    /// <summary>The user's profile: saving it and a new photo through the service, sharing it as a QR code that another user
    /// scans to add her as a contact, and logging out from the home.</summary>
    [Collection(AppCollection.Name)]
    public class ProfileTests
    {
        private readonly AppFixture app;

        public ProfileTests(AppFixture app)
        {
            this.app = app;
            app.Reset();
        }

        /// <summary>
        /// Resolves a string resource through the app's Application, for comparison with shown
        /// texts.
        /// </summary>
        private string Str(int id) => app.Application.GetString(id);

        /// <summary>
        /// The null-conditional gives null when no view with that id is found.
        /// </summary>
        private static string Text(int id) => View<TextView>(id)?.Text;

        private static void Menu(int id)
        {
            // Fires the options item by id, then pumps before returning.
            StandIn.OptionsMenu.PerformIdentifierAction(id, 0);
            Pump();
        }

        /// <summary>Answers the picture chooser with a new picture; returns its file.</summary>
        private static string AnswerWithAPicture()
        {
            // The picture goes in StandIn.DataDirectory and is overwritten on each call. Its bytes
            // only matter as content to compare after the download.
            var picture = System.IO.Path.Combine(StandIn.DataDirectory, "picked.jpg");
            File.WriteAllBytes(picture, new byte[] { 0xFF, 0xD8, 0xFF, 0xE0, 7 });
            StandIn.AnswerRequest(Result.Ok, new Intent().SetData(Android.Net.Uri.Parse(new Uri(picture).AbsoluteUri)));
            Pump();
            return picture;
        }

        [Fact]
        public void ChangedNameIsKeptInTheAccountStoreThroughAPhotoUpload()
        {
            var worker = ServiceLocator.Get<IAuthenticationWorker>();
            // A fresh address on each run registers a new account.
            var request = new NorviMexRegistrationRequest("Bruno Díaz", $"bruno.{Guid.NewGuid():N}@example.com", Gender.Male, "Visitor2025!");
            Wait(() => worker.RegisterAsync(request));
            app.Start(typeof(ProfileActivity));
            Menu(Resource.Id.UpdateProfileMenuItem);
            Type(Resource.Id.NameText, "Bruno Díaz Ruiz");
            Menu(Resource.Id.ConfirmAction);
            // The photo upload happens after the name change, so the new name has to survive it.
            Tap(Resource.Id.ProfileEditButom);
            AnswerWithAPicture();

            Assert.Equal("Bruno Díaz Ruiz", Text(Resource.Id.ProfileNameText));
            // The account store's cached profile carries the new name as well, not only the
            // screen.
            Assert.Equal("Bruno Díaz Ruiz", ServiceLocator.Get<IAuthenticationStore>().CachedProfile.Name);
        }

        [Fact]
        public void SavedProfileShowsAsTheServiceSentItBackAndKeepsTheStoredCredentials()
        {
            app.LogIn();
            var store = ServiceLocator.Get<IAuthenticationStore>();
            var before = store.CachedProfile;
            app.Start(typeof(ProfileActivity));
            // Name and email come from the seed account.
            Assert.Equal(("Ana López", "ana.lopez@example.com"), (Text(Resource.Id.ProfileNameText), Text(Resource.Id.ProfileViewEmail)));

            Menu(Resource.Id.UpdateProfileMenuItem);
            Type(Resource.Id.CompanyNameText, "Textiles del Norte SA");
            Menu(Resource.Id.ConfirmAction);

            Assert.Equal(Str(Resource.String.ProfileUpdateSuccess), StandIn.LastToast);
            Assert.Equal("Textiles del Norte SA", Text(Resource.Id.ProfileViewCompanyName));
            // The service itself returns the new company name, so the save reached it.
            Assert.Equal("Textiles del Norte SA", Wait(() => ServiceLocator.Get<IAuthenticationWorker>().GetCurrentUserProfileAsync()).CompanyName);
            var stored = store.CachedProfile;
            // Saving the profile leaves the token, refresh token and expiration date as they were.
            Assert.Equal((before.AuthToken, before.RefreshToken, before.TokenExpirationDate), (stored.AuthToken, stored.RefreshToken, stored.TokenExpirationDate));
        }

        [Fact]
        public void PickedPictureIsUploadedAndShowsAsThePhoto()
        {
            app.LogIn();
            app.Start(typeof(ProfileActivity));
            Tap(Resource.Id.ProfileEditButom);
            Assert.Equal((Intent.ActionGetContent, "image/*"), (StandIn.PendingRequest.Action, StandIn.PendingRequest.Type));

            var picture = AnswerWithAPicture();

            var photoUrl = ServiceLocator.Get<IAuthenticationStore>().CachedProfile.PhotoUrl;
            // The photo view is loaded from the same URL the stored profile now holds.
            Assert.Equal(photoUrl, PicassoStandIn.SourceOf(View<ImageView>(Resource.Id.ProfilePhotoImageView)));
            // The upload has a name of its own, not the stream's type name.
            Assert.DoesNotContain(typeof(FileStream).FullName, photoUrl);
            using (var http = new HttpClient())
            {
                var download = new HttpRequestMessage(HttpMethod.Get, photoUrl);
                // The download carries the stored auth token in the X-NORVIMEX-TOKEN header.
                download.Headers.Add("X-NORVIMEX-TOKEN", ServiceLocator.Get<IAuthenticationStore>().CachedProfile.AuthToken);
                // The inner Wait gets the response and the outer one its body; the bytes have to
                // equal the picked file's.
                Assert.Equal(File.ReadAllBytes(picture), Wait(() => Wait(() => http.SendAsync(download)).Content.ReadAsByteArrayAsync()));
            }
        }

        [Fact]
        public void SharedCodeScannedInAnotherUsersContactsAddsHerThroughTheService()
        {
            app.LogIn();
            app.Start(typeof(ProfileActivity));
            Menu(Resource.Id.ShareProfileMenuItem);
            var qr = ((BitmapDrawable)View<ImageView>(Resource.Id.qrImageView).Drawable).Bitmap;
            // Turns the bitmap into one byte per pixel, row by row. Pixel i sits at column i %
            // width and row i / width, so with width 100, i = 250 is column 50, row 2. Black
            // becomes 0 and any other colour becomes 255.
            var luminance = Enumerable.Range(0, qr.Width * qr.Height).Select(i => (byte)(qr.GetPixel(i % qr.Width, i / qr.Width) == Color.Black ? 0 : 255)).ToArray();
            // ZXing reads the code back from that grayscale buffer; its text is what the scanner
            // answer will carry.
            var code = new ZXing.BarcodeReaderGeneric().Decode(new ZXing.RGBLuminanceSource(luminance, qr.Width, qr.Height, ZXing.RGBLuminanceSource.BitmapFormat.Gray8)).Text;

            // A second user, on another device, follows an event and scans the code in its contacts.
            app.Reset();
            // Resolved after the reset, so it belongs to the second user's app.
            var worker = ServiceLocator.Get<IAuthenticationWorker>();
            var request = new NorviMexRegistrationRequest("Bruno Díaz", $"bruno.{Guid.NewGuid():N}@example.com", Gender.Male, "Visitor2025!");
            // Registers a new user and stores the returned profile as the signed-in one.
            Wait(() => ServiceLocator.Get<IAuthenticationStore>().ReplaceStoredProfileAsync(Wait(() => worker.RegisterAsync(request))));
            // The second user follows event 2, and the contacts screen opens to add contacts to
            // that event.
            Wait(() => ServiceLocator.Get<IEventsProvider>().SubscribeToEventAsync(2));
            app.Start(typeof(ContactsActivity), i => i.PutExtra(ContactsActivity.ContactAdditionRequestEventIdExtra, 2L));
            Tap(Resource.Id.ContactsFragment_AddContactsMenu_ScanButton);
            // Answers the scan request with the decoded text in the SCAN_RESULT extra.
            StandIn.AnswerRequest(Result.Ok, new Intent().PutExtra("SCAN_RESULT", code));
            Pump();
            // Saves the contact, then goes back to the list.
            Menu(Resource.Id.action_save_contact);
            StandIn.Back();
            Pump();

            // Once the new contact is synchronized, the service tells whom the scanned code names.
            string[] Names() => Visible().OfType<TextView>().Where(v => v.Id == Resource.Id.ContactViewContactNameTextView).Select(v => v.Text).ToArray();
            ((ContactsActivity)StandIn.ForegroundActivity).ExecuteSynchronization();
            // Pumps at most 50 times until the name shows, so the synchronization gets time but
            // the loop is bounded. The assert then checks it is the only contact.
            for (int i = 0; i < 50 && !Names().Contains("Ana López"); i++) Pump();
            Assert.Equal(new[] { "Ana López" }, Names());
        }

        [Fact]
        public void LogOutAsksThenEndsTheSessionAndMyEventsAskToLogInAgain()
        {
            app.LogIn();
            var store = ServiceLocator.Get<IAuthenticationStore>();
            var token = store.CachedProfile.AuthToken;
            app.Start(typeof(EventsActivity));
            Tap(Resource.String.events_tab_mine, text: true);
            // While logged in, My events lists at least one event.
            Assert.NotEmpty(Visible().Where(v => v.Id == Resource.Id.event_title));
            // Returns to Explore before logging out.
            Tap(Resource.String.events_tab_explore, text: true);

            Menu(Resource.Id.LogOutMenuItem);
            // Logging out first asks for confirmation with the log-out message.
            Assert.Equal(Str(Resource.String.LogOutMessage), Text(Android.Resource.Id.Message));
            Tap(Resource.String.LogOut, text: true);

            Tap(Resource.String.events_tab_mine, text: true);
            // After logout, My events shows the login prompt instead of events, the store reports
            // no user, and the profile menu item is hidden.
            Assert.Equal(Str(Resource.String.MyEventsLoginPromptMessage), Text(Resource.Id.error_view_text));
            Assert.False(store.UserIsLoggedIn);
            Assert.False(StandIn.OptionsMenu.FindItem(Resource.Id.ProfileMenuItem).IsVisible);
            using (var http = new HttpClient())
            {
                var userRequest = new HttpRequestMessage(HttpMethod.Get, app.ServiceBase + "api/user");
                userRequest.Headers.Add("X-NORVIMEX-TOKEN", token);
                // The old token now gets 401 from the service, so the session ended there too, not
                // only on the device.
                Assert.Equal(HttpStatusCode.Unauthorized, Wait(() => http.SendAsync(userRequest)).StatusCode);
            }
        }
    }
}
