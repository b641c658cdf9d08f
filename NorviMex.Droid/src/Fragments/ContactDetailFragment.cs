/*
 * Shows one contact of an event, lets the user rename and rate it, remove it, and open or start
 * notes, and warns before leaving with unsaved edits. Every data request goes through one
 * ContactsLoader set up in OnCreate. LoadContact, SaveContact and RemoveContact start requests,
 * and OnLoadFinished hands each result to OnContactLoaded or OnContactRemoved. Those two switch
 * between the loading, error and data panels. UiState is parcelled across recreation, so after a
 * successful creation later loads only fetch, and a save still in flight is still confirmed.
 * Navigation goes to the host activity through INavigationCallbacks, and each note row is built by
 * the nested NoteOverviewController.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using NorviMex.Common.DataModels.Contacts;
using NorviMex.Common.Exceptions;
using NorviMex.Common.PlatformServices;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.Fragments.Common;
using NorviMex.Droid.Loaders;
using NorviMex.Droid.Utility;
using Android.Support.V4.Content;
using Com.Lilarcor.Cheeseknife;
using Java.Interop;
using Java.IO;
using Ninject;
using Square.Picasso;

using Clans.Fab;

namespace NorviMex.Droid.Fragments
{
    /// <summary>
    /// The fragment owns its ContactsLoader and also receives its results through the loader
    /// callbacks. Through IBackButtonOverride the host calls CanUserGoBack before leaving the
    /// screen.
    /// </summary>
    public class ContactDetailFragment : Fragment, Android.Support.V4.App.LoaderManager.ILoaderCallbacks, IBackButtonOverride
    {
        /// <summary>
        /// Icon opacities used by NoteOverviewController: FullAlpha when a note has that kind of
        /// content, DimAlpha when it does not.
        /// </summary>
        private const float FullAlpha = 1.0f;
        private const float DimAlpha = 0.2f;
        /// <summary>
        /// Bundle keys written by NewInstance and read back in OnCreate; both sides must use these
        /// same constants.
        /// </summary>
        public const string EventIdArgument = "EventIdArgument";
        public const string ContactUsernameArgument = "ContactUsernameArgument";
        public const string CreateNewContactArgument = "CreateNewContactArgument";
        public const string DefaultNameArgument = "DefaultNameArgument";

        /// <summary>
        /// Fields marked InjectView are filled by Cheeseknife in OnCreateView and stay null until
        /// then.
        /// </summary>
        [InjectView(Resource.Id.loader_container)]
        private ViewGroup loaderContainer;
        [InjectView(Resource.Id.error_container)]
        private ViewGroup errorContainer;
        [InjectView(Resource.Id.contact_data_container)]
        private View contactDataContainer;

        [InjectView(Resource.Id.error_label)]
        private TextView errorLabel;
        [InjectView(Resource.Id.error_action_link)]
        private TextView errorActionLink;

        [InjectView(Resource.Id.contact_profile_background)]
        private View contactProfileBackground;
        [InjectView(Resource.Id.contact_picture)]
        private ImageView contactPhotoImageView;

        [InjectView(Resource.Id.contact_name_label_parent)]
        private TextInputLayout contactNameTextLayout;
        [InjectView(Resource.Id.contact_name_text)]
        private EditText contactNameText;
        [InjectView(Resource.Id.contact_name_label)]
        private TextView contactNameLabel;
        [InjectView(Resource.Id.contact_rating)]
        private RatingBar contactRatingBar;
        [InjectView(Resource.Id.contact_info_link)]
        private Button contactInfoLink;

        [InjectView(Resource.Id.contact_info_container)]
        private ViewGroup contactInfoContainer;
        [InjectView(Resource.Id.contact_detail_name)]
        private TextView contactInfoNameLabel;
        [InjectView(Resource.Id.contact_detail_email)]
        private TextView contactEmailLabel;
        [InjectView(Resource.Id.contact_detail_cellphone)]
        private TextView contactCellphoneNumberLabel;
        [InjectView(Resource.Id.contact_detail_phone)]
        private TextView contactPhoneNumberLabel;
        [InjectView(Resource.Id.contact_detail_business_name)]
        private TextView contactCompanyNameLabel;
        [InjectView(Resource.Id.contact_detail_job_title)]
        private TextView contactJobTitleLabel;
        [InjectView(Resource.Id.contact_detail_business_sector)]
        private TextView contactCompanySectorLabel;
        [InjectView(Resource.Id.contact_detail_country)]
        private TextView contactCountryLabel;
        [InjectView(Resource.Id.contact_detail_country_flag)]
        private ImageView contactCountryFlagImageView;

        [InjectView(Resource.Id.notes_container)]
        private ViewGroup notesContainer;
        [InjectView(Resource.Id.no_notes_link)]
        private Button noNotesLink;

        /// <summary>
        /// Copied from Arguments in OnCreate and not changed afterwards; every loader request is
        /// keyed by eventId and contactUsername.
        /// </summary>
        private String contactUsername;
        private Int64 eventId;
        private Boolean createNewContact;
        private String defaultName;

        /// <summary>
        /// Last contact delivered by the loader. It stays null until the first successful load,
        /// which CanUserGoBack and OnCreateOptionsMenu check for.
        /// </summary>
        private NorviMex.Common.DataModels.Contacts.Contact contact;
        private ContactsLoader contactsLoader;
        /// <summary>
        /// Restored from the saved state bundle on recreation; errorState is not saved and is set
        /// again by the next load.
        /// </summary>
        private UiState uiState;
        /// <summary>
        /// NoNotes is set by a successful load that has zero notes, so HandleRetryClick opens the
        /// attachment menu instead of reloading.
        /// </summary>
        private ErrorStates errorState;

        private IFileRepository fileRepository;

        /// <summary>
        /// Captured in OnCreateOptionsMenu. They can still be null when ShowMenu or HideMenu run
        /// before the menu exists, which is why both methods check for null.
        /// </summary>
        private IMenuItem saveContactMenuItem;
        private IMenuItem deleteContactMenuItem;

        /// <summary>
        /// Set in OnAttach from the host context and used for every change of screen.
        /// </summary>
        private INavigationCallbacks navSink;
        
        [InjectView(Resource.Id.attachments_addition_menu)]
        private FloatingActionMenu attachmentsAdditionMenu;
        
        /// <summary>
        /// Checks the arguments before packing them into the bundle that OnCreate reads. An eventId
        /// of 0 is accepted and only negative ids are rejected, which keeps -1 free as OnCreate's
        /// marker for a missing id. defaultName is required only when createContact is true, but it
        /// is always stored, even when null.
        /// </summary>
        public static ContactDetailFragment NewInstance(Int64 eventId,
                                                        String contactUsername,
                                                        Boolean createContact,
                                                        String defaultName = null)
        {
            if (eventId < 0)
            {
                throw new ArgumentException("Invalid event id", "eventId");
            }

            if (String.IsNullOrEmpty(contactUsername))
            {
                throw new ArgumentNullException("contactUsername");
            }

            if (createContact && String.IsNullOrEmpty(defaultName))
            {
                throw new ArgumentNullException("defaultName");
            }

            var result = new ContactDetailFragment()
                         {
                             Arguments = new Bundle()
                         };
            result.Arguments.PutLong(EventIdArgument, eventId);
            result.Arguments.PutString(ContactUsernameArgument, contactUsername);
            result.Arguments.PutBoolean(CreateNewContactArgument, createContact);
            result.Arguments.PutString(DefaultNameArgument, defaultName);

            return result;
        }

        /// <summary>
        /// Carries Ninject's Inject attribute and is reached through ServiceLocator.Inject in
        /// OnCreate. Null is rejected, so later photo and note code uses fileRepository without
        /// further checks.
        /// </summary>
        [Inject]
        public void ProvideDependencies(IFileRepository fileRepository)
        {
            if (fileRepository == null)
            {
                throw new ArgumentNullException("fileRepository");
            }

            this.fileRepository = fileRepository;
        }

        public override void OnAttach(Context context)
        {
            base.OnAttach(context);

            // The as cast gives null for a host that lacks the interface, so a wrong host fails
            // here at attach time instead of at the first navigation.
            navSink = context as INavigationCallbacks;

            if (navSink == null)
            {
                throw new InvalidOperationException(String.Format("This fragment must be attached to a {0} implementation", "INavigationCallbacks"));
            }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Supplies fileRepository through ProvideDependencies before any contact can arrive.
            ServiceLocator.Inject(this);

            if (Arguments == null)
            {
                throw new ArgumentNullException("Arguments");
            }

            contactUsername = Arguments.GetString(ContactUsernameArgument);
            if (String.IsNullOrEmpty(contactUsername))
            {
                throw new ArgumentNullException("contactUsername");
            }

            // GetLong returns the -1 default when the key is absent. NewInstance never stores a
            // negative id, so -1 means the fragment was created without one.
            eventId = Arguments.GetLong(EventIdArgument, -1);
            if (eventId == -1)
            {
                throw new ArgumentNullException(EventIdArgument);
            }

            // ContainsKey is checked because GetBoolean cannot tell a missing key from a stored
            // false.
            if (!Arguments.ContainsKey(CreateNewContactArgument))
            {
                throw new ArgumentNullException(CreateNewContactArgument);
            }
            createNewContact = Arguments.GetBoolean(CreateNewContactArgument, false);

            defaultName = Arguments.GetString(DefaultNameArgument);
            if (createNewContact && String.IsNullOrEmpty(defaultName))
            {
                throw new ArgumentNullException(DefaultNameArgument);
            }

            // A fresh UiState starts with both flags false; on recreation the parcelled copy
            // brings back ContactCreated and IsSavingContact.
            if (savedInstanceState == null)
            {
                uiState = new UiState();
            }
            else
            {
                uiState = savedInstanceState.GetParcelable("uiState") as UiState;
            }

            const int LoaderId = (Int32)Loaders.Contacts;
            // InitLoader reuses a loader with this id that survived a configuration change, so a
            // request in flight still delivers its result. Otherwise OnCreateLoader builds a new
            // one.
            contactsLoader = LoaderManager.InitLoader(LoaderId, null, this) as ContactsLoader;
            // Without this flag OnCreateOptionsMenu is never called.
            HasOptionsMenu = true;
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);

            if (outState == null)
            {
                throw new ArgumentNullException("outState");
            }

            // Stored under the same key that OnCreate reads back.
            outState.PutParcelable("uiState", uiState);
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);

            inflater.Inflate(Resource.Menu.contact_detail_actions, menu);
            saveContactMenuItem = menu.FindItem(Resource.Id.action_save_contact);
            deleteContactMenuItem = menu.FindItem(Resource.Id.action_remove_contact);

            // The save and remove actions appear only when a contact is loaded and errorState is
            // NoError; while loading or after a failure they stay hidden.
            if (contact != null && errorState == ErrorStates.NoError)
            {
                ShowMenu();
            }
            else
            {
                HideMenu();
            }
        }

        public override Boolean OnOptionsItemSelected(IMenuItem item)
        {
            // Both handled actions return true to mark the item as consumed.
            switch (item.ItemId)
            {
                case Resource.Id.action_save_contact:
                    SaveContact();
                    return true;
                case Resource.Id.action_remove_contact:
                    RemoveContact();
                    return true;
                default:
                    return base.OnContextItemSelected(item);
            }
        }

        public override View OnCreateView(LayoutInflater inflater,
                                          ViewGroup container,
                                          Bundle savedInstanceState)
        {
            var rootView = inflater.Inflate(Resource.Layout.fragment_contact_detail,
                                            container,
                                            false);
            Com.Lilarcor.Cheeseknife.Cheeseknife.Inject(this, rootView);
            
            // Both links share HandleRetryClick, which reads errorState to decide between
            // reloading and opening the attachment menu.
            errorActionLink.Click += (s, e) => HandleRetryClick();
            noNotesLink.Click += (s, e) => HandleRetryClick();

            return rootView;
        }

        public override void OnStart()
        {
            base.OnStart();

            // Runs on every start, so coming back from another screen fetches the contact again
            // and redraws its notes.
            LoadContact();
        }

        private void HideMenu()
        {
            if (saveContactMenuItem != null)
            {
                saveContactMenuItem.SetVisible(false);
            }
            if (deleteContactMenuItem != null)
            {
                deleteContactMenuItem.SetVisible(false);
            }
        }

        private void ShowMenu()
        {
            if (saveContactMenuItem != null)
            {
                saveContactMenuItem.SetVisible(true);
            }
            if (deleteContactMenuItem != null)
            {
                deleteContactMenuItem.SetVisible(true);
            }
        }

        /// <summary>
        /// Each of the three Show*UI methods makes exactly one of the loader, error and data panels
        /// visible and sets the actions to match.
        /// </summary>
        private void ShowLoadUI()
        {
            contactDataContainer.Visibility = ViewStates.Gone;
            errorContainer.Visibility = ViewStates.Gone;
            loaderContainer.Visibility = ViewStates.Visible;

            HideMenu();
        }

        private void ShowErrorUI()
        {
            // errorState must be set before this call; the callers assign GenericError first.
            if (errorState == ErrorStates.NoError)
            {
                throw new InvalidOperationException("Cannot show the error UI for a null error");
            }

            contactDataContainer.Visibility = ViewStates.Gone;
            loaderContainer.Visibility = ViewStates.Gone;
            errorContainer.Visibility = ViewStates.Visible;

            HideMenu();
        }

        private void ShowDataUI()
        {
            loaderContainer.Visibility = ViewStates.Gone;
            errorContainer.Visibility = ViewStates.Gone;
            contactDataContainer.Visibility = ViewStates.Visible;

            ShowMenu();
        }

        private void HandleRetryClick()
        {
            // GenericError retries the load and NoNotes opens the floating attachment menu.
            // NoError falls through and does nothing.
            switch (errorState)
            {
                case ErrorStates.GenericError:
                    LoadContact();
                    break;
                case ErrorStates.NoNotes:
                    attachmentsAdditionMenu.Open(true);
                    break;
            }
        }

        /// <summary>
        /// An empty name shows an error on the text layout and returns without sending a request.
        /// The dirty-contact dialog reads ErrorEnabled afterwards to learn whether the save went
        /// out. For contacts with an identity the name field is hidden, but it still holds the
        /// identity's name from OnContactLoaded, and that name is what gets sent.
        /// </summary>
        private void SaveContact()
        {
            if (String.IsNullOrEmpty(contactNameText.Text))
            {
                contactNameTextLayout.ErrorEnabled = true;
                contactNameTextLayout.Error = GetString(Resource.String.message_mandatory_field);
                return;
            }
            else
            {
                contactNameTextLayout.ErrorEnabled = false;
                contactNameTextLayout.Error = null;
            }

            // Hides the soft keyboard before the form gives way to the loading panel.
            var inputManager = (Android.Views.InputMethods.InputMethodManager)this.Activity.GetSystemService(Context.InputMethodService);
            inputManager.HideSoftInputFromWindow(contactNameText.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.None);

            ShowLoadUI();
            // Set before the request so that the next successful OnContactLoaded shows the saved
            // message and notifies the host. The flag is parcelled in case the fragment is
            // recreated while the save runs.
            uiState.IsSavingContact = true;
            // The rating is truncated to an integer before sending, so 3.5 stars is sent as 3.
            contactsLoader.CreateOrUpdateContact(eventId,
                                                 contactUsername,
                                                 contactNameText.Text,
                                                 (Int32)contactRatingBar.Rating);
        }

        private void RemoveContact()
        {
            // Nothing is sent until the user accepts, and cancel only closes the dialog. The
            // removal result comes back through OnLoadFinished to OnContactRemoved.
            new Android.App.AlertDialog.Builder(Activity)
                .SetTitle(Resource.String.message_confirmation)
                .SetMessage(Resource.String.message_contact_removal_confirmation)
                .SetPositiveButton(Resource.String.action_accept,
                                    (s, e) =>
                                    {
                                        ShowLoadUI();
                                        contactsLoader.RemoveContact(eventId, contactUsername);
                                    })
                .SetNegativeButton(Resource.String.action_cancel, (sender, e) => { })
                .Create()
                .Show();
        }

        private void LoadContact()
        {
            // Clears any earlier error so the new load starts from the neutral state.
            errorState = ErrorStates.NoError;
            ShowLoadUI();

            // In create mode the first load asks the loader to get or create the contact. Once a
            // load has succeeded ContactCreated is true, and every later load, including those
            // after recreation, only fetches.
            if (createNewContact && !uiState.ContactCreated)
            {
                contactsLoader.GetOrCreateContact(eventId,
                                                  contactUsername,
                                                  defaultName);
            }
            else
            {
                contactsLoader.FetchContact(eventId, contactUsername);
            }
        }

        private void OnContactLoaded(ContactsLoader.Response<NorviMex.Common.DataModels.Contacts.Contact> contactResponse)
        {
            if (contactResponse == null)
            {
                throw new ArgumentNullException("contactResponse");
            }

            // Failed loads and failed saves both arrive here. IsSavingContact is cleared so that a
            // later successful load does not report a save.
            if (contactResponse.Exception != null)
            {
                errorState = ErrorStates.GenericError;
                uiState.IsSavingContact = false;
                ShowErrorUI();
                return;
            }

            contact = contactResponse.Response;
            // Because this is checked before ContactCreated is set, OnContactAdditionSuccess fires
            // only on the first successful response in create mode.
            if (createNewContact && !uiState.ContactCreated)
            {
                navSink.OnContactAdditionSuccess(contact);
            }
            uiState.ContactCreated = true;

            String displayName;

            // An identity's name takes precedence over the contact's own name. The same text fills
            // the read-only label, the editable field and the details section.
            if (contact.HasIdentity)
            {
                displayName = contact.Identity.Name;
            }
            else
            {
                displayName = contact.Name;
            }

            contactNameLabel.Text = displayName;
            contactNameText.Text = displayName;
            contactInfoNameLabel.Text = displayName;

            // Contacts with an identity show a read-only name and a details section with photo,
            // contact data and country. Other contacts get an editable name and the default
            // picture.
            if (contact.HasIdentity)
            {
                contactNameLabel.Visibility = ViewStates.Visible;
                contactNameTextLayout.Visibility = ViewStates.Gone;

                // The photo is drawn only when the repository reports that the file exists;
                // otherwise the default picture is used.
                if (fileRepository.FileExists(contact.Identity.PhotoFilename))
                {
                    this.LoadPhotoIntoContactPicture(contact.Identity.PhotoFilename);

                    // Blurring the background takes much longer than updating the circular picture; listen for a global layout event and blur once the sizes are known
                    EventHandler backgroundViewLayoutHandler = null;
                    // The handler removes itself on its first run, so the blur request is issued
                    // only once. A null Activity means the fragment is no longer attached, and
                    // nothing is loaded.
                    backgroundViewLayoutHandler = (s, e) =>
                    {
                        this.contactProfileBackground.ViewTreeObserver.GlobalLayout -= backgroundViewLayoutHandler;
                        var fragmentActivity = this.Activity;
                        if (fragmentActivity == null)
                        {
                            return;
                        }

                        // Resize uses the background view's measured width and height, which hold
                        // real values only after layout. The photo is loaded as a file URI built
                        // from the repository's full path.
                        Picasso.With(fragmentActivity)
                            .Load(String.Format("file://{0}", fileRepository.GetCompletePathToFilename(contact.Identity.PhotoFilename)))
                            .BlurImage(fragmentActivity, 25)
                            .Resize(contactProfileBackground.Width, contactProfileBackground.Height)
                            .CenterCrop()
                            .IntoBackgroundOf(contactProfileBackground);
                    };

                    this.contactProfileBackground.ViewTreeObserver.GlobalLayout += backgroundViewLayoutHandler;
                }
                else
                {
                    this.LoadDefaultContactPicture();
                }

                var unknownString = GetString(Resource.String.unknown);
                // Maps null or empty values to the localized unknown text, so a contact without an
                // email shows that text instead of a blank line.
                Func<String, String> blankStringToUnknownStringConverter = stringValue => String.IsNullOrEmpty(stringValue) ? unknownString : stringValue;

                contactEmailLabel.Text = blankStringToUnknownStringConverter(contact.Identity.Email);
                contactCellphoneNumberLabel.Text = blankStringToUnknownStringConverter(contact.Identity.CellphoneNumber);
                contactPhoneNumberLabel.Text = blankStringToUnknownStringConverter(contact.Identity.PhoneNumber);
                contactCompanyNameLabel.Text = blankStringToUnknownStringConverter(contact.Identity.CompanyName);
                contactJobTitleLabel.Text = blankStringToUnknownStringConverter(contact.Identity.JobTitle);

                var companySectorName = DataListsHelper.GetCompanySectorName(contact.Identity.CompanySectorCode, Activity);
                contactCompanySectorLabel.Text = blankStringToUnknownStringConverter(companySectorName);

                // The country name follows the same null-or-empty rule, applied inline.
                var countryName = DataListsHelper.GetCountryNameForCode(contact.Identity.CountryCode, Activity);
                if (String.IsNullOrEmpty(countryName))
                {
                    countryName = unknownString;
                }
                contactCountryLabel.Text = countryName;

                // When no flag resource exists for the country code, the flag image is hidden
                // instead of failing the whole load.
                try
                {
                    Drawable flagDrawable = Drawable.CreateFromStream(DataListsHelper.GetFlagIconFileStream(contact.Identity.CountryCode, Activity), null);
                    contactCountryFlagImageView.SetImageDrawable(flagDrawable);
                    contactCountryFlagImageView.Visibility = ViewStates.Visible;
                }
                catch (ResourceNotFoundException)
                {
                    contactCountryFlagImageView.Visibility = ViewStates.Gone;
                }

                // contactInfoContainer is left as it is on this path; OnContactInfoLinkClicked
                // shows and hides it.
                contactInfoLink.Visibility = ViewStates.Visible;
            }
            else
            {
                contactNameLabel.Visibility = ViewStates.Gone;
                contactNameTextLayout.Visibility = ViewStates.Visible;

                contactInfoContainer.Visibility = ViewStates.Gone;
                contactInfoLink.Visibility = ViewStates.Gone;
                
                this.LoadDefaultContactPicture();
            }
            
            // Rows from an earlier load are removed first so that a reload does not duplicate
            // notes.
            notesContainer.RemoveAllViews();
            if (contact.Notes.Any())
            {
                this.RenderNotes(contact);
                notesContainer.Visibility = ViewStates.Visible;
                noNotesLink.Visibility = ViewStates.Gone;
            }
            else
            {
                // Zero notes are recorded in errorState as NoNotes even though the data panel is
                // shown. The no-notes link then opens the attachment menu through
                // HandleRetryClick.
                errorState = ErrorStates.NoNotes;
                notesContainer.Visibility = ViewStates.Gone;
                noNotesLink.Visibility = ViewStates.Visible;
            }

            contactRatingBar.Rating = contact.Rating;
            
            ShowDataUI();
            // Confirms a pending save: it shows the saved message, notifies the host and clears
            // the flag so later loads stay silent.
            if (uiState.IsSavingContact)
            {
                Snackbar.Make(contactDataContainer, Resource.String.message_contact_saved, Snackbar.LengthLong).Show();
                navSink.OnContactUpdateSuccess(contact);

                uiState.IsSavingContact = false;
            }
        }

        [InjectOnClick(Resource.Id.contact_info_link)]
        public void OnContactInfoLinkClicked(Object source, EventArgs args)
        {
            // Toggles the details section and switches the link text to the opposite action.
            if (contactInfoContainer.Visibility == ViewStates.Visible)
            {
                contactInfoLink.Text = this.GetString(Resource.String.action_show_more_details);
                contactInfoContainer.Visibility = ViewStates.Gone;
            }
            else
            {
                contactInfoLink.Text = this.GetString(Resource.String.action_show_less_details);
                contactInfoContainer.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// The default picture goes through the same rounding step as real photos.
        /// </summary>
        private void LoadDefaultContactPicture()
        {
            var defaultPictureRequest = Picasso.With(Activity)
                                             .Load(Resource.Drawable.cp_croped_default_picture_2x);
            this.BindPicassoRequestToContactImage(defaultPictureRequest);
        }

        private void LoadPhotoIntoContactPicture(String photoFilename)
        {
            // An empty filename falls back to the default picture.
            if (String.IsNullOrEmpty(photoFilename))
            {
                this.LoadDefaultContactPicture();
                return;
            }

            var photoPath = fileRepository.GetCompletePathToFilename(photoFilename);
            var picassoRequest = Picasso.With(Activity)
                                        .Load(String.Format("file://{0}", photoPath));

            this.BindPicassoRequestToContactImage(picassoRequest);
        }

        private void BindPicassoRequestToContactImage(RequestCreator picassoRequest)
        {
            if (picassoRequest == null)
            {
                throw new ArgumentNullException("picassoRequest");
            }

            // Every contact picture, default or photo, is rounded using the
            // contact_detail_picture_size dimension before it is shown.
            picassoRequest.RoundImage(Resource.Dimension.contact_detail_picture_size, Activity)
                          .Into(contactPhotoImageView);
        }

        private void OnContactRemoved(ContactsLoader.Response removalResponse)
        {
            if (removalResponse == null)
            {
                throw new ArgumentNullException("removalResponse");
            }

            // On failure the data panel returns with its previous contents so the user can try
            // again. On success the host is told about the removal and the contacts list is shown.
            if (removalResponse.Exception != null)
            {
                ShowDataUI();
                Snackbar.Make(contactDataContainer, Resource.String.message_contact_removal_failure, Snackbar.LengthLong).Show();
            }
            else
            {
                Snackbar.Make(contactDataContainer, Resource.String.message_contact_removal_success, Snackbar.LengthLong).Show();
                navSink.OnContactRemovalSuccess(contact);
                navSink.ShowContactsList();
            }
        }

        private void RenderNotes(NorviMex.Common.DataModels.Contacts.Contact contact)
        {
            if (contact == null)
            {
                throw new ArgumentNullException("contact");
            }

            // Notes are numbered from 1 in list order, so the third note gets index 3, and each
            // note takes a fresh highlight color. The name and color are declared inside the loop,
            // so each row's click handler captures its own values and passes them on to the note
            // details screen.
            var inflater = LayoutInflater.From(Activity);
            var noteIndex = 0;

            foreach (var note in contact.Notes)
            {
                ++noteIndex;
                var currentNoteName = String.Format(GetString(Resource.String.label_note_name), noteIndex);
                var currentNoteColor = DataListsHelper.GetNextHighlightColor(Context);
                var noteView = inflater.Inflate(Resource.Layout.view_note_overview, notesContainer, false);
                var noteOverviewController = new NoteOverviewController(noteView, fileRepository, Activity);
                noteOverviewController.BindToNote(note, currentNoteColor, noteIndex);
                noteOverviewController.NoteSelected += (source, selectedNote) => this.OnNoteSelected(selectedNote, currentNoteName, (Int32)currentNoteColor);

                notesContainer.AddView(noteView);
            }
        }

        private void OnNoteSelected(Note selectedNote, String noteName, Int32 noteColor)
        {
            if (selectedNote == null)
            {
                throw new ArgumentNullException("selectedNote");
            }

            // Existing notes open in detail mode with createNote false, which is why noteId must
            // be supplied.
            this.InvokeNoteDetails(NoteDetailsFragment.NoteDisplayAction.ShowDetail, false, selectedNote.Id, noteName, noteColor);
        }

        [InjectOnClick(Resource.Id.write_note_button)]
        private void OnWriteNoteButtonClicked(Object source, EventArgs e)
        {
            // All four add buttons open note details with createNote true and no noteId; each one
            // starts a different action.
            this.InvokeNoteDetails(NoteDetailsFragment.NoteDisplayAction.WriteContent, true);
        }

        [InjectOnClick(Resource.Id.add_picture_button)]
        private void OnAddPictureButtonClicked(Object source, EventArgs e)
        {
            this.InvokeNoteDetails(NoteDetailsFragment.NoteDisplayAction.TakePicture, true);
        }

        [InjectOnClick(Resource.Id.add_recording_button)]
        private void OnAddRecordingButtonClicked(Object source, EventArgs e)
        {
            this.InvokeNoteDetails(NoteDetailsFragment.NoteDisplayAction.RecordAudio, true);
        }

        [InjectOnClick(Resource.Id.add_reminder_button)]
        private void OnAddReminderButtonClicked(Object source, EventArgs e)
        {
            this.InvokeNoteDetails(NoteDetailsFragment.NoteDisplayAction.AddReminder, true);
        }

        private void InvokeNoteDetails(NoteDetailsFragment.NoteDisplayAction action,
                                       Boolean createNote,
                                       Guid? noteId = null,
                                       String noteName = null,
                                       Int32? noteColor = null)
        {
            // An existing note can only be shown with its id; new notes need none.
            if (!createNote && noteId == null)
            {
                throw new InvalidOperationException("Cannot show a note with a null id");
            }
            
            // Pending name or rating edits are saved before leaving. SaveContact only starts the
            // request, and navigation does not wait for its result.
            if (this.ContactDataHasChanged())
            {
                this.SaveContact();
            }

            navSink.ShowNoteDetails(action, createNote, eventId, contactUsername, noteId, noteName, noteColor);
        }

        /// <summary>
        /// Offers three choices when leaving with unsaved edits: apply, discard (go to the list
        /// without saving) and cancel (stay on this screen).
        /// </summary>
        private void DisplayContactDirtyWarning()
        {
            new Android.App.AlertDialog.Builder(this.Activity)
                           .SetMessage(Resource.String.message_dirty_contact)
                           .SetTitle(Resource.String.message_confirmation)
                           .SetPositiveButton(Resource.String.action_apply,
                                              (s, e) =>
                                              {
                                                  // Apply saves and leaves at once when the form is
                                                  // valid. The save request has already been sent to
                                                  // the loader when the list is shown.
                                                  this.SaveContact();
                                                  // SaveContact sets ErrorEnabled when the name is
                                                  // empty; in that case the dialog closes and the user
                                                  // stays to fix the field.
                                                  if (!contactNameTextLayout.ErrorEnabled)
                                                  {
                                                      navSink.ShowContactsList();
                                                  }
                                              })
                           .SetNeutralButton(Resource.String.action_discard,
                                             (s, e) =>
                                             {
                                                 navSink.ShowContactsList();
                                             })
                           .SetNegativeButton(Resource.String.action_cancel, (s, e) => { })
                           .Create()
                           .Show();
        }

        /// <summary>
        /// Returns true if contact attributes provided by the user are different from those that might already be stored.
        /// </summary>
        private Boolean ContactDataHasChanged()
        {
            // The rating is truncated as in SaveContact, so a bar at 4.0 against a stored 4 counts
            // as unchanged. The name counts only for contacts without an identity, whose name
            // field is editable, and a null stored name compares as empty.
            var contactRating = (Int32)contactRatingBar.Rating;
            var contactNameHasChanged = !contact.HasIdentity && contactNameText.Text != (contact.Name ?? String.Empty);

            var contactHasChanged = contactRating != contact.Rating ||
                                    contactNameHasChanged;
            return contactHasChanged;
        }
        
        /// <summary>
        /// The host calls this before leaving. A false result means the dirty-contact dialog is
        /// open, and that dialog moves to the list if the user applies or discards.
        /// </summary>
        public Boolean CanUserGoBack()
        {
            // Nothing can have changed if no contact is present
            if (contact == null)
            {
                return true;
            }

            // Warn about unsaved changes, if present
            if (this.ContactDataHasChanged())
            {
                this.DisplayContactDirtyWarning();
                return false;
            }
            // Otherwise we can proceed with the return
            else
            {
                return true;
            }
        }

        #region LoaderCallbacks stuff

        public Android.Support.V4.Content.Loader OnCreateLoader(Int32 id, Bundle args)
        {
            // Only the Contacts id is known; any other id throws.
            var requestedLoader = (Loaders)id;

            switch (requestedLoader)
            {
                case Loaders.Contacts:
                    return new ContactsLoader(Activity);
            }

            throw new ArgumentOutOfRangeException("id");
        }

        public void OnLoadFinished(Android.Support.V4.Content.Loader loader, Java.Lang.Object data)
        {
            // Run these sequentially to try and avoid jank from reordering UI items
            var handler = new Handler();
            // Posting to a Handler created on this thread defers the work to a later pass of that
            // thread's message queue instead of running it inside the callback.
            handler.Post(() =>
            {
                var loaderType = (Loaders)loader.Id;
                if (loaderType == Loaders.Contacts)
                {
                    // The response type decides which concrete response the data is cast to:
                    // SingleContact goes to OnContactLoaded and ContactRemoval to
                    // OnContactRemoved. Any other type throws.
                    switch (((ContactsLoader.IResponse)data).ResponseType)
                    {
                        case ContactsLoader.ResultType.SingleContact:
                            {
                                var response = (ContactsLoader.Response<NorviMex.Common.DataModels.Contacts.Contact>)data;
                                this.OnContactLoaded(response);
                                break;
                            }
                        case ContactsLoader.ResultType.ContactRemoval:
                            {
                                var response = (ContactsLoader.Response)data;
                                this.OnContactRemoved(response);
                                break;
                            }
                        default:
                            throw new InvalidOperationException("Unexpected contacts loader response");
                    }
                }
                else
                {
                    throw new InvalidOperationException("Unexpected loader");
                }
            });
        }

        public void OnLoaderReset(Android.Support.V4.Content.Loader loader)
        {
            // Do nothing
        }

        #endregion

        /// <summary>
        /// Wraps one inflated note row: it injects the row's views, keeps the note it shows and
        /// raises NoteSelected with that note when the row is tapped.
        /// </summary>
        private class NoteOverviewController
        {
            [InjectView(Resource.Id.note_divider)]
            private View noteDivider;
            [InjectView(Resource.Id.note_title_label)]
            private TextView noteTitleLabel;
            [InjectView(Resource.Id.note_date_label)]
            private TextView noteDateLabel;

            [InjectView(Resource.Id.text_note_icon)]
            private ImageView textNoteIcon;
            [InjectView(Resource.Id.picture_note_icon)]
            private ImageView pictureNoteIcon;
            [InjectView(Resource.Id.voice_note_icon)]
            private ImageView voiceNoteIcon;
            [InjectView(Resource.Id.reminder_note_icon)]
            private ImageView reminderIcon;

            [InjectView(Resource.Id.note_content)]
            private TextView noteContentLabel;

            private NorviMex.Common.DataModels.Contacts.Note boundNote;
            private IFileRepository fileRepository;
            private Context owner;

            public event EventHandler<Note> NoteSelected;

            /// <summary>
            /// All three arguments are required; owner supplies the string resources for the row
            /// title.
            /// </summary>
            public NoteOverviewController(View rowView, IFileRepository fileRepository, Context owner)
            {
                if (rowView == null)
                {
                    throw new ArgumentNullException("rowView");
                }
                if (fileRepository == null)
                {
                    throw new ArgumentNullException("fileRepository");
                }
                if (owner == null)
                {
                    throw new ArgumentNullException("owner");
                }

                Com.Lilarcor.Cheeseknife.Cheeseknife.Inject(this, rowView);

                this.fileRepository = fileRepository;
                this.owner = owner;
                rowView.Click += this.OnRowViewClicked;
            }

            /// <summary>
            /// Raises NoteSelected with the note from the last BindToNote call; before any bind
            /// that note is null.
            /// </summary>
            private void OnRowViewClicked(Object sender, EventArgs e)
            {
                if (NoteSelected != null)
                {
                    NoteSelected(this, boundNote);
                }
            }

            /// <summary>
            /// The title uses the same label_note_name format as RenderNotes, so index 2 gives the
            /// same text in the row and on the details screen.
            /// </summary>
            public void BindToNote(NorviMex.Common.DataModels.Contacts.Note note, Color dividerColor, Int32 noteIndex)
            {
                if (note == null)
                {
                    throw new ArgumentNullException("note");
                }

                this.boundNote = note;

                var titleFormat = owner.GetString(Resource.String.label_note_name);
                this.noteTitleLabel.Text = String.Format(titleFormat, noteIndex);
                this.noteDateLabel.Text = note.CreationDate.ToString();

                this.noteDivider.Background = new ColorDrawable(dividerColor);
                
                // Each icon is fully opaque when the note has that kind of content and dimmed
                // otherwise. The reminder icon follows HasReminder, the text icon a non-empty
                // TextContent, and the voice and picture icons any attachment of type Audio or
                // Image.
                if (note.HasReminder)
                {
                    this.reminderIcon.Alpha = FullAlpha;
                }
                else
                {
                    this.reminderIcon.Alpha = DimAlpha;
                }

                var hasTextNote = !String.IsNullOrEmpty(note.TextContent);
                var hasAudioNote = note.Attachments.Any(attachment => attachment.Type == NorviMex.Common.DataModels.Contacts.NoteAttachmentType.Audio);
                var hasPictureNote = note.Attachments.Any(attachment => attachment.Type == NorviMex.Common.DataModels.Contacts.NoteAttachmentType.Image);

                if (hasTextNote)
                {
                    this.textNoteIcon.Alpha = FullAlpha;
                }
                else
                {
                    this.textNoteIcon.Alpha = DimAlpha;
                }

                if (hasAudioNote)
                {
                    this.voiceNoteIcon.Alpha = FullAlpha;
                }
                else
                {
                    this.voiceNoteIcon.Alpha = DimAlpha;
                }

                if (hasPictureNote)
                {
                    this.pictureNoteIcon.Alpha = FullAlpha;
                }
                else
                {
                    this.pictureNoteIcon.Alpha = DimAlpha;
                }
                
                // The content line is hidden by default. Text content takes precedence; otherwise
                // a reminder with a date shows that date, and a reminder without a date leaves the
                // line hidden.
                this.noteContentLabel.Visibility = ViewStates.Gone;

                if (hasTextNote)
                {
                    this.noteContentLabel.Text = note.TextContent;
                    this.noteContentLabel.Visibility = ViewStates.Visible;
                }
                else if (note.HasReminder)
                {
                    if (note.ReminderDate.HasValue)
                    {
                        this.noteContentLabel.Text = note.ReminderDate.Value.ToString();
                        this.noteContentLabel.Visibility = ViewStates.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// Loader ids: Contacts is 0 and is the only id that OnCreateLoader and OnLoadFinished
        /// accept.
        /// </summary>
        private enum Loaders
        {
            Contacts
        }

        /// <summary>
        /// NoError while loading or showing data normally, GenericError after a failed request,
        /// NoNotes after a successful load with zero notes.
        /// </summary>
        public enum ErrorStates
        {
            NoError,
            GenericError,
            NoNotes
        }

        /// <summary>
        /// Contract the host activity must meet, enforced in OnAttach; every change of screen from
        /// this fragment goes through it.
        /// </summary>
        public interface INavigationCallbacks
        {
            void ShowContactsList();

            void OnContactRemovalSuccess(NorviMex.Common.DataModels.Contacts.Contact removedContact);

            void OnContactAdditionSuccess(NorviMex.Common.DataModels.Contacts.Contact newContact);

            void OnContactUpdateSuccess(NorviMex.Common.DataModels.Contacts.Contact updatedContact);

            void ShowNoteDetails(NoteDetailsFragment.NoteDisplayAction action,
                                 Boolean createNote,
                                 Int64 eventId,
                                 String contactUsername,
                                 Guid? noteId = null,
                                 String noteName = null,
                                 Int32? noteColor = null);
        }

        /// <summary>
        /// Flags that must survive recreation: ContactCreated stops create mode from creating the
        /// contact again, and IsSavingContact keeps a pending save's confirmation.
        /// </summary>
        private class UiState : Java.Lang.Object, IParcelRestorable
        {
            /// <summary>
            /// CREATOR is exported for Android's parcel machinery, which builds UiState instances
            /// through the restorable creator.
            /// </summary>
            [ExportField("CREATOR")]
            public static IParcelableCreator GetCreator()
            {
                return new IRestorableParcelableCreator<UiState>();
            }

            public Boolean ContactCreated { get; set; }

            public Boolean IsSavingContact { get; set; }

            public Int32 DescribeContents()
            {
                return 0;
            }

            public void RestoreFromParcel(Parcel source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source");
                }

                // The read order must match WriteToParcel, which stores each flag as the int 1 or
                // 0.
                this.ContactCreated = source.ReadInt() == 1;
                this.IsSavingContact = source.ReadInt() == 1;
            }

            public void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags)
            {
                if (dest == null)
                {
                    throw new ArgumentNullException("dest");
                }

                dest.WriteInt(this.ContactCreated ? 1 : 0);
                dest.WriteInt(this.IsSavingContact ? 1 : 0);
            }
        }
    }
}
