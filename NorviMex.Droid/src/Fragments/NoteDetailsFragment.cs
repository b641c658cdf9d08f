namespace NorviMex.Droid.Fragments
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Threading.Tasks;
    using NorviMex.Common.DataModels.Contacts;
    using NorviMex.Common.PlatformServices;
    using NorviMex.Droid.Activities.Utility;
    using NorviMex.Droid.Configuration;
    using NorviMex.Droid.DialogFragments;
    using NorviMex.Droid.Fragments.Common;
    using NorviMex.Droid.Loaders;
    using NorviMex.Droid.Services;
    using NorviMex.Droid.Utility;
    using NorviMex.Droid.Widgets;
    using Android.Content;
    using Android.Content.PM;
    using Android.Graphics;
    using Android.Graphics.Drawables;
    using Android.Media;
    using Android.OS;
    using Android.Provider;
    using Android.Support.Design.Widget;
    using Android.Support.V4.App;
    using Android.Support.V4.Content;
    using Android.Support.V7.App;
    using Android.Support.V7.View;
    using Android.Views;
    using Android.Widget;
    using Clans.Fab;
    using Com.Lilarcor.Cheeseknife;
    using Ninject;
    using Square.Picasso;
    using CalraRio.MaterialDateTimePicker.Date;
    using CalraRio.MaterialDateTimePicker.Time;
    using ActionMode = Android.Support.V7.View.ActionMode;
    using Loader = Android.Support.V4.Content.Loader;
    using Path = System.IO.Path;

    /// <summary>
    /// Represents a fragment that displays a note and its details.
    /// </summary>
    public class NoteDetailsFragment : Fragment, LoaderManager.ILoaderCallbacks, IBackButtonOverride, IServiceConnection,
                                       DatePickerDialog.IOnDateSetListener, TimePickerDialog.IOnTimeSetListener,
                                       ActionMode.ICallback
    {
        /// <summary>
        /// The request code associated with the camera permission request.
        /// </summary>
        public const int CameraPermissionRequestId = 637;

        /// <summary>
        /// The request code associated with the microphone permission request.
        /// </summary>
        public const int MicrophonePermissionRequestId = 638;

        /// <summary>
        /// The request code associated with a photographing capture intent.
        /// </summary>
        public const int TakePictureIntentRequestId = 767;

        /// <summary>
        /// Gets the intent argument that contains the id of the note to display.
        /// </summary>
        public const string NoteIdArgument = "NoteIdArgument";

        /// <summary>
        /// Gets the intent argument that contains the title of the note to display.
        /// </summary>
        public const string NoteTitleArgument = "NoteTitleArgument";

        /// <summary>
        /// Gets the intent argument that contain the color of the note's header.
        /// </summary>
        public const string NoteColorArgument = "NoteColorArgument";

        /// <summary>
        /// Gets the intent argument that contains the initial action to take upon fragment receiving an event.
        /// </summary>
        public const string ActionArgument = "ActionArgument";

        /// <summary>
        /// Gets the intent argument that contains a value that indicates wether the note should be created.
        /// </summary>
        public const string CreateNoteArgument = "CreateNoteArgument";

        /// <summary>
        /// Gets the intent argument that contains the id of the event to which
        /// the note to create will be associated with.
        /// </summary>
        public const string EventIdArgument = "EventIdArgument";

        /// <summary>
        /// Gets the name of the intent argument that contains the username of the
        /// contact with which the note is associated.
        /// </summary>
        public const string ContactUsernameArgument = "ContactUsernameArgument";

        /// <summary>
        /// The controller that is in charge of retrieving data from the service model, using the Android support loader framework.
        /// </summary>
        private ContactsLoader contactsLoader;

        /// <summary>
        /// The controller that enables playback of multimedia files.
        /// </summary>
        private MusicPlaybackService.Controller musicPlaybackController;

        /// <summary>
        /// The intent that allows for the invocation of the playback service.
        /// </summary>
        private Intent musicPlaybackIntent;

        /// <summary>
        /// A value indicating whether this fragment currently holds a binding to the playback service.
        /// </summary>
        private bool playbackServiceBound;

        /// <summary>
        /// The object that interfaces with the activity that owns this fragment.
        /// </summary>
        private INavigationCallbacks navActivity;

        /// <summary>
        /// The view that represents the root of this fragment's view hierarchy.
        /// </summary>
        [InjectView(Resource.Id.RootLayout)]
        private View rootView;

        /// <summary>
        /// The view associated with the header of the note being displayed.
        /// </summary>
        [InjectView(Resource.Id.NoteHeader)]
        private View noteHeader;

        /// <summary>
        /// The label that shows the title of the note being displayed.
        /// </summary>
        [InjectView(Resource.Id.NoteHeaderLabel)]
        private TextView noteTitleLabel;

        /// <summary>
        /// The label that shows the date at which the note being displayed was created.
        /// </summary>
        [InjectView(Resource.Id.NoteDateLabel)]
        private TextView noteDateLabel;

        /// <summary>
        /// The widget that contains the note's written contents.
        /// </summary>
        [InjectView(Resource.Id.NoteTextContainer)]
        private TextInputLayout noteContentTextLayout;

        /// <summary>
        /// The edit text associated with the note's written contents.
        /// </summary>
        [InjectView(Resource.Id.NoteTextContent)]
        private EditText noteContentText;

        /// <summary>
        /// The container for displaying information about this note's reminder, if any.
        /// </summary>
        [InjectView(Resource.Id.NoteReminderContainer)]
        private ViewGroup noteReminderContainer;

        /// <summary>
        /// The label that shows the date of this note's reminder.
        /// </summary>
        [InjectView(Resource.Id.ReminderDateLabel)]
        private TextView reminderDateLabel;

        /// <summary>
        /// The label shown when this note has no reminder.
        /// </summary>
        [InjectView(Resource.Id.NoReminderLabel)]
        private TextView noReminderLabel;

        /// <summary>
        /// The container within which voice attachment previews are displayed.
        /// </summary>
        [InjectView(Resource.Id.VoiceAttachmentsContainer)]
        private ViewGroup voiceAttachmentsContainer;

        /// <summary>
        /// The label shown when this note has no voice attachments.
        /// </summary>
        [InjectView(Resource.Id.NoRecordingsLabel)]
        private TextView noRecordingsLabel;

        /// <summary>
        /// The container within which image attachment previews are displayed.
        /// </summary>
        [InjectView(Resource.Id.ImageAttachmentsContainer)]
        private ViewGroup pictureAttachmentsContainer;

        /// <summary>
        /// The label shown when this note has no image attachments.
        /// </summary>
        [InjectView(Resource.Id.NoPicturesLabel)]
        private TextView noPicturesLabel;

        /// <summary>
        /// The speed-dial menu that shows available multimedia attachment options.
        /// </summary>
        [InjectView(Resource.Id.NoteAttachBu)]
        private FloatingActionMenu attachmentAdditionMenu;

        /// <summary>
        /// The write note button located at the bottom of the page.
        /// </summary>
        [InjectView(Resource.Id.WriteNewInNoteBtn)]
        private Clans.Fab.FloatingActionButton writeNoteButton;

        /// <summary>
        /// The menu item shared between the different states for saving a note.
        /// </summary>
        private IMenuItem updateNoteMenuItem;

        /// <summary>
        /// The menu item used for invoking the deletion of the currently displayed note.
        /// </summary>
        private IMenuItem deleteNoteMenuItem;

        /// <summary>
        /// The id of the note whose details will be displayed.
        /// </summary>
        private Guid? noteId;

        /// <summary>
        /// The title of the note being created or updated, if any has been provided.
        /// </summary>
        private string noteTitle;

        /// <summary>
        /// The color of the title in hex format.
        /// </summary>
        private int noteColor = -1;

        /// <summary>
        /// A value indicating wether this fragment should create a note instead of retrieving one.
        /// </summary>
        private bool shouldCreateNote;

        /// <summary>
        /// Describes the immediate action to take when the fragment's UI becomes available.
        /// </summary>
        private NoteDisplayAction displayAction;

        /// <summary>
        /// The id of the event with which the note being created will be associated with.
        /// </summary>
        private long eventId;

        /// <summary>
        /// The username of the contact with which the note is associated.
        /// </summary>
        private string contactUsername;

        /// <summary>
        /// The most recent note that has been loaded.
        /// </summary>
        private Note currentNote;

        /// <summary>
        /// The collection of controllers associated with each currently displayed voice attachment.
        /// </summary>
        private IEnumerable<VoiceAttachmentRowController> voiceRowControllers;

        /// <summary>
        /// The collection of controllers associated with each currently displayed image attachment.
        /// </summary>
        private IEnumerable<ImageAttachmentPreviewController> imageControllers;

        /// <summary>
        /// The service repository used for interacting with the device's filesystem.
        /// </summary>
        private IFileRepository fileRepository;

        /// <summary>
        /// The instance of the dialog fragment responsible for recording voice notes,
        /// if any is being displayed.
        /// </summary>
        private VoiceNoteDialogFragment voiceNoteFragment;

        /// <summary>
        /// The ui-wide state.
        /// </summary>
        private UiState uiState;

        /// <summary>
        /// The action mode currently active if the user is interacting with any preview image.
        /// </summary>
        private ActionMode actionMode;

        /// <summary>
        /// The source of a task that completes once the note details have been loaded.
        /// </summary>
        private TaskCompletionSource<int> noteLoadedTCS;

        /// <summary>
        /// A value indicating whether this fragment's menu items should be visible.
        /// </summary>
        private bool menuVisible;

        /// <summary>
        /// The date and time selected for the note's reminder.
        /// </summary>
        private DateTime reminderDate;

        /// <summary>
        /// Initializes a new instance of the <see cref="NoteDetailsFragment" /> class.
        /// </summary>
        public NoteDetailsFragment()
        {
            // The task completes once the first note load succeeds; the camera result path awaits
            // it so it never reads a null note after the fragment is recreated while the camera
            // app runs.
            this.noteLoadedTCS = new TaskCompletionSource<int>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NoteDetailsFragment" /> class.
        /// </summary>
        /// <param name="createNote">Wether this fragment should create a note instead of retrieving one.</param>
        /// <param name="eventId">The id of the event with which the note being created will be associated with.</param>
        /// <param name="contactUsername">The username of the contact to which this note is associated.</param>
        /// <param name="noteId">The optional id of the note whose details will be displayed.</param>
        /// <param name="noteName">The optional name for the note, to be displayed while loading.</param>
        /// <param name="action">The optional action to take upon loading, if <see cref="CreateNoteArgument" /> is true.</param>
        public static NoteDetailsFragment NewInstance(NoteDisplayAction action, bool createNote, long eventId,
                                                      string contactUsername, Guid? noteId = null,
                                                      string noteName = null, int? noteColor = null)
        {
            // A note to display needs an id, and only a note that is to be created may come
            // without one; OnCreate repeats this check because the bundle may be rebuilt by the
            // framework.
            if (!createNote && !noteId.HasValue)
            {
                throw new InvalidOperationException("Cannot show a note with a null id");
            }

            // Zero is accepted; OnCreate reads a missing event id back as -1 and rejects it
            // through the same rule.
            if (eventId < 0)
            {
                throw new ArgumentOutOfRangeException("eventId", "Negative values are not allowed");
            }

            if (string.IsNullOrEmpty(contactUsername))
            {
                throw new ArgumentNullException("contactUsername");
            }

            // The action is stored as its int value, so the enum values must stay stable across
            // releases; OnCreate casts the int back without validation.
            Bundle arguments = new Bundle();
            arguments.PutInt(ActionArgument, (int)action);
            arguments.PutBoolean(CreateNoteArgument, createNote);
            arguments.PutLong(EventIdArgument, eventId);
            arguments.PutString(ContactUsernameArgument, contactUsername);
            arguments.PutString(NoteTitleArgument, noteName);

            // The color key is only written when a color is given, so OnCreate can tell "not
            // given" from any real color value.
            if (noteColor != null)
            {
                arguments.PutInt(NoteColorArgument, noteColor.Value);
            }

            if (noteId.HasValue)
            {
                // The Guid travels as a string and is read back with Guid.Parse, which throws on a
                // malformed value.
                arguments.PutString(NoteIdArgument, noteId.Value.ToString());
            }

            NoteDetailsFragment instance = new NoteDetailsFragment();
            instance.Arguments = arguments;
            return instance;
        }

        #region Initialization

        /// <summary>
        /// Initializes this service and injects service dependencies for it.
        /// </summary>
        /// <param name="fileRepository">The service of an object that allows to interaction with filesystem data.</param>
        [Inject]
        public void ProvideDependencies(IFileRepository fileRepository)
        {
            if (fileRepository == null)
            {
                throw new ArgumentNullException("fileRepository");
            }

            this.fileRepository = fileRepository;
        }

        /// <inheritdoc />
        public override void OnAttach(Context context)
        {
            base.OnAttach(context);

            // The host activity must implement INavigationCallbacks; every navigation path out of
            // this fragment goes through it.
            this.navActivity = context as INavigationCallbacks;

            if (this.navActivity == null)
            {
                string exceptionMessage = string.Format(
                    "Cannot be attached to a context that does not implement {0}",
                    "INavigationCallbacks");
                throw new InvalidOperationException(exceptionMessage);
            }

            // EnableUI runs on every trigger and only proceeds once the activity, the note and the
            // playback controller are all present, so calling it here covers the case where the
            // other two arrived before attachment.
            this.EnableUI();
        }

        /// <inheritdoc />
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Load services and inject them into this object
            Configuration.ServiceLocator.Inject(this);

            // On recreation the saved UiState is restored, so NoteCreated and ActionHandled stop a
            // second note from being created and stop the initial action from running again.
            if (savedInstanceState != null)
            {
                this.uiState = (UiState)savedInstanceState.GetParcelable("uiState");
            }
            else
            {
                this.uiState = new UiState();
            }

            // Retrieve the fragment's arguments
            if (this.Arguments == null)
            {
                throw new ArgumentNullException("Arguments");
            }

            // A missing action argument falls back to ShowDetail.
            this.shouldCreateNote = this.Arguments.GetBoolean(CreateNoteArgument, false);
            int action = this.Arguments.GetInt(ActionArgument, (int)NoteDisplayAction.ShowDetail);
            this.displayAction = (NoteDisplayAction)action;

            if (this.Arguments.ContainsKey(NoteIdArgument))
            {
                // Guid.Parse throws if the stored string is not a valid Guid.
                this.noteId = Guid.Parse(this.Arguments.GetString(NoteIdArgument));
            }

            this.noteTitle = this.Arguments.GetString(NoteTitleArgument);

            // A null or empty title falls back to the default title resource.
            if (string.IsNullOrEmpty(this.noteTitle))
            {
                this.noteTitle = this.GetString(Resource.String.NoteDetailsFragment_DefaultNoteTitle);
            }

            if (this.Arguments.ContainsKey(NoteColorArgument))
            {
                this.noteColor = this.Arguments.GetInt(NoteColorArgument, -1);
            }

            // -1 means "no color" here, both for the field default and for a stored value; a color
            // that really is -1 as an int, i.e. 0xFFFFFFFF, opaque white, also falls through to
            // the first configured header color.
            if (this.noteColor == -1)
            {
                // No note color value was provided, so let's use the default one
                int[] colorArray = Activity.Resources.GetIntArray(Resource.Array.NoteCreationHeaderColors);
                // First() throws if the NoteCreationHeaderColors array resource is empty.
                this.noteColor = colorArray.First();
            }

            this.eventId = this.Arguments.GetLong(EventIdArgument, -1);
            this.contactUsername = this.Arguments.GetString(ContactUsernameArgument, null);

            if (this.eventId < 0)
            {
                throw new ArgumentOutOfRangeException("eventId", "Negative values are not allowed");
            }

            if (string.IsNullOrEmpty(this.contactUsername))
            {
                throw new ArgumentNullException("contactUsername");
            }

            if (!this.shouldCreateNote && !this.noteId.HasValue)
            {
                throw new InvalidOperationException("Cannot show a note with a null id");
            }

            // Attempt to load the contacts associated with this object
            Loaders fetchNoteDetailsLoaderid = Loaders.Contacts;
            // InitLoader reuses an existing loader with the same id after a configuration change,
            // so results of pending operations still reach this fragment.
            this.contactsLoader =
                (ContactsLoader)
                this.LoaderManager.InitLoader((int)fetchNoteDetailsLoaderid, null, this);

            // Begin the process of acquiring information about the music playback service
            this.musicPlaybackIntent = new Intent(this.Activity, typeof(MusicPlaybackService));
            // The service is started as well as bound so it outlives this binding;
            // GoBackToContactDetails both unbinds and stops it.
            this.Activity.StartService(this.musicPlaybackIntent);
            // Bind.None means this bind does not auto-create the service, which is why it is
            // started on the previous line; the controller arrives asynchronously in
            // OnServiceConnected.
            this.Activity.BindService(this.musicPlaybackIntent, this, Bind.None);
            this.playbackServiceBound = true;

            // Look for any voice recording fragment that may be running
            this.voiceNoteFragment =
                this.FragmentManager.FindFragmentByTag("voiceNoteFragment") as VoiceNoteDialogFragment;

            // After recreation the recording dialog may still be shown; its events must be
            // re-subscribed or a finished recording would not refresh this note.
            if (this.voiceNoteFragment != null)
            {
                // This fragment was crated again by the framework, so re-subscribe to any events it exposes
                this.SubscribeToRecordingFragment();
            }

            // Menu items start hidden; ShowMenuItems is only called after the note is bound.
            this.HasOptionsMenu = true;
        }

        /// <inheritdoc />
        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);

            if (outState == null)
            {
                throw new ArgumentNullException("outState");
            }

            // The edited text is saved so BindToNote can restore it instead of overwriting it with
            // the stored note text.
            uiState.NoteText = noteContentText.Text;
            outState.PutParcelable("uiState", uiState);
        }

        /// <inheritdoc />
        public override void OnStart()
        {
            base.OnStart();

            this.LoadNoteDetails();
        }

        /// <summary>
        /// Takes all actions required for loading details about the note to be displayed.
        /// </summary>
        private void LoadNoteDetails()
        {
            // Selection is cleared before each load, so previously selected images are not
            // re-selected when the view is rebuilt on start.
            uiState.SelectedAttachmentFilenames.Clear();

            if (this.shouldCreateNote)
            {
                // NoteCreated is set in EnableUI after the first successful load, so later starts
                // fetch the created note instead of creating another one.
                if (!uiState.NoteCreated)
                {
                    // Create a note for the given contact
                    this.contactsLoader.CreateNote(this.eventId, this.contactUsername);
                }
                else
                {
                    // The note was already created, so fetch its details
                    this.contactsLoader.FetchNoteDetails(uiState.NoteId);
                }
            }
            else
            {
                // Load the details of the note we were told to display
                this.contactsLoader.FetchNoteDetails(noteId.Value);
            }
        }

        /// <inheritdoc />
        public override void OnDestroy()
        {
            base.OnDestroy();

            // Release all event handlers attached to any preview controller
            this.CleanupControllers();

            // Release any event handler related to the recording fragment, if a recording was taking place
            this.CleanupRecordingFragment();

            // Release anyone still waiting for the note to be loaded
            this.noteLoadedTCS.TrySetCanceled();

            // Release the playback service binding; the service keeps running across a configuration change
            if (this.playbackServiceBound)
            {
                this.Activity.UnbindService(this);
                this.playbackServiceBound = false;

                if (!this.Activity.IsChangingConfigurations)
                {
                    this.Activity.StopService(this.musicPlaybackIntent);
                }
            }
        }

        #endregion

        /// <inheritdoc />
        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);

            // Inflate the menu for this fragment
            inflater.Inflate(Resource.Menu.NoteDetailsMenu, menu);
            this.updateNoteMenuItem = menu.FindItem(Resource.Id.UpdateNoteAction);
            this.deleteNoteMenuItem = menu.FindItem(Resource.Id.DeleteNoteAction);

            if (this.menuVisible)
            {
                this.ShowMenuItems();
            }
            else
            {
                this.HideMenuItems();
            }
        }

        /// <summary>
        /// Hides this fragment's menu items.
        /// </summary>
        private void HideMenuItems()
        {
            if (this.updateNoteMenuItem != null)
            {
                this.updateNoteMenuItem.SetVisible(false);
            }

            if (this.deleteNoteMenuItem != null)
            {
                this.deleteNoteMenuItem.SetVisible(false);
            }

            this.menuVisible = false;
        }

        /// <summary>
        /// Makes this fragment's menu items visible.
        /// </summary>
        private void ShowMenuItems()
        {
            if (this.updateNoteMenuItem != null)
            {
                this.updateNoteMenuItem.SetVisible(true);
            }

            if (this.deleteNoteMenuItem != null)
            {
                this.deleteNoteMenuItem.SetVisible(true);
            }

            this.menuVisible = true;
        }

        /// <inheritdoc />
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.UpdateNoteAction:
                    this.OnNoteUpdateRequested();
                    break;

                case Resource.Id.DeleteNoteAction:
                    this.OnNoteDeletionRequested();
                    break;
            }

            return base.OnOptionsItemSelected(item);
        }

        /// <inheritdoc />
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The inflater is given no parent, so the root layout parameters of the layout file
            // are not applied here.
            View view = inflater.Inflate(Resource.Layout.NoteDetailsLayout, null);
            Cheeseknife.Inject(this, view);

            // Prepare Action Menu 
            this.writeNoteButton.Visibility = ViewStates.Gone;
            // The write button is hidden inside the speed-dial menu without animation (the false
            // argument).
            this.writeNoteButton.HideButtonInMenu(false);

            // Setup the note header color
            ColorDrawable bgColor =
                new ColorDrawable(Color.ParseColor("#" + this.noteColor.ToString("X")));
            this.noteHeader.Background = bgColor;
            this.noteTitleLabel.Text = this.noteTitle;
            return view;
        }

        #region Notes

        /// <summary>
        /// Triggers custom UI event handlers based on the results of a given fetch operation.
        /// </summary>
        /// <param name="noteResponse">The response representing the result of an operation.</param>
        private void OnNoteDetailsAcquired(ContactsLoader.Response<Note> noteResponse)
        {
            // On a load failure, confirming the dialog leaves the screen; the load task stays
            // pending, so anyone awaiting it keeps waiting until OnDestroy cancels it.
            if (noteResponse.Exception != null)
            {
                AlertDialog errorDialog = new AlertDialog.Builder(this.Activity, Resource.Style.AlertDialogTheme)
                                                                                .SetTitle(Resource.String.Error)
                                                                                .SetMessage(
                                                                                    Resource.String
                                                                                            .NoteDetailsFragment_LoadFailureMessage)
                                                                                .SetPositiveButton(
                                                                                    Resource.String
                                                                                            .CallDetailsFragment_OkButton,
                                                                                    (s, e) =>
                                                                                    {
                                                                                        this.GoBackToContactDetails();
                                                                                    })
                                                                                .Create();
                errorDialog.Show();
                return;
            }

            this.currentNote = noteResponse.Response;
            // TrySetResult is used because every later reload also reaches here, and the task may
            // already be completed or canceled.
            this.noteLoadedTCS.TrySetResult(0);
            this.EnableUI();
        }

        /// <summary>
        /// Performs any actions applicable after a lost of connection to the music playback service has been
        /// re-established.
        /// </summary>
        private void OnMusicPlaybackControllerAcquired()
        {
            this.EnableUI();
        }

        /// <summary>
        /// Completes all required binding operations for this fragment to become available to the user.
        /// Note that this operation will only be completed after both the music playback controller and the
        /// relevant event details had been loaded.
        /// </summary>
        private void EnableUI()
        {
            // Don't take any action if the core event has yet to be loaded, or if the fragment is still not attached to
            // an activity
            if (this.Activity == null ||
                this.currentNote == null ||
                this.musicPlaybackController == null)
            {
                return;
            }

            // BindToNote runs on every successful load, so a refresh after adding or removing an
            // attachment rebuilds all rows.
            this.BindToNote(this.currentNote);
            this.ShowMenuItems();

            // UpdatingNote is set by UpdateNote before the save, so the next load is the update's
            // result and shows the success message once.
            if (uiState.UpdatingNote)
            {
                // Show a success message
                Snackbar.Make(this.rootView, Resource.String.NoteDetailsFragment_NoteUpdatedFeedback, Snackbar.LengthShort)
                        .Show();
                uiState.UpdatingNote = false;
            }

            if (this.shouldCreateNote)
            {
                // Save a reference to the created note's id so that
                // on orientation change events, the details can be loaded instead
                // of creating a new note
                uiState.NoteCreated = true;
                uiState.NoteId = this.currentNote.Id;
            }

            // ActionHandled is parcelled, so the initial action runs once per fragment even across
            // recreation.
            if (uiState.ActionHandled)
            {
                // Do not take any action if we've already acted upon an action we were passed
                return;
            }

            switch (this.displayAction)
            {
                case NoteDisplayAction.WriteContent:
                    this.noteContentText.RequestFocus();
                    break;

                case NoteDisplayAction.RecordAudio:
                    this.AddRecordingToNote();
                    break;

                case NoteDisplayAction.TakePicture:
                    this.AddPictureToNote();
                    break;

                case NoteDisplayAction.AddReminder:
                    this.AddReminderToNote();
                    break;
            }

            // Mark that we handled the action the activity was given, despite the fact that
            // not all of them might require acting in this method
            uiState.ActionHandled = true;
        }

        /// <summary>
        /// Binds all the relevant UI components in this fragment to the note passed.
        /// </summary>
        /// <param name="note">The note whose details are to be displayed.</param>
        private void BindToNote(Note note)
        {
            if (note == null)
            {
                throw new ArgumentNullException("note");
            }

            // The old voice controllers are detached from the playback service before their rows
            // are replaced; image controllers only hold events raised by their own views.
            this.CleanupControllers();

            this.noteDateLabel.Text = note.CreationDate.ToString();

            // Update the note's text content, unless we were given overriding instructions
            if (uiState.UpdatingNote || string.IsNullOrEmpty(uiState.NoteText))
            {
                uiState.NoteText = note.TextContent;
            }

            // Present note's text
            this.noteContentText.Text = uiState.NoteText;

            // Display reminder information, if the note has a reminder attached to it
            if (note.HasReminder)
            {
                this.reminderDateLabel.Text = note.ReminderDate.Value.ToString();
                this.noteReminderContainer.Visibility = ViewStates.Visible;
                this.noReminderLabel.Visibility = ViewStates.Gone;
            }
            else
            {
                this.noteReminderContainer.Visibility = ViewStates.Gone;
                this.noReminderLabel.Visibility = ViewStates.Visible;
            }

            // Divide attachments in voice and picture attachments and present them accordingly
            IEnumerable<NoteAttachment> voiceAttachments =
                note.Attachments.Where(
                    attachment =>
                        attachment.Type == NoteAttachmentType.Audio &&
                        this.fileRepository.FileExists(attachment.Filename));
            // These queries are deferred: they are enumerated, and the file checks run again, on
            // each Any() and foreach below.
            IEnumerable<NoteAttachment> pictureAttachments =
                note.Attachments.Where(
                    attachment =>
                        attachment.Type == NoteAttachmentType.Image &&
                        this.fileRepository.FileExists(attachment.Filename));

            LayoutInflater inflater = LayoutInflater.From(Activity);
            List<VoiceAttachmentRowController> voiceControllers = new List<VoiceAttachmentRowController>();

            // Voice attachments
            this.voiceAttachmentsContainer.RemoveAllViews();

            if (!voiceAttachments.Any())
            {
                this.voiceAttachmentsContainer.Visibility = ViewStates.Gone;
                this.noRecordingsLabel.Visibility = ViewStates.Visible;
            }
            else
            {
                // The row index is passed to each voice controller as its position among the shown
                // voice rows only.
                int index = 0;

                foreach (NoteAttachment voiceAttachment in voiceAttachments)
                {
                    View row = inflater.Inflate(Resource.Layout.VoiceAttachmentsRow, null);

                    this.voiceAttachmentsContainer.AddView(row);

                    VoiceAttachmentRowController controller =
                        new VoiceAttachmentRowController(voiceAttachment, row, this.Activity, this.musicPlaybackController,
                                                         this.fileRepository, index);
                    controller.AttachmentDeletionRequested += this.OnAttachmentDeletionRequested;
                    voiceControllers.Add(controller);
                    index++;
                }

                this.voiceAttachmentsContainer.Visibility = ViewStates.Visible;
                this.noRecordingsLabel.Visibility = ViewStates.Gone;
            }

            // Picture attachments
            this.pictureAttachmentsContainer.RemoveAllViews();

            // Only display main picture container if at least 1 picture is available,
            // and its file is available
            if (!pictureAttachments.Any())
            {
                this.pictureAttachmentsContainer.Visibility = ViewStates.Gone;
                this.noPicturesLabel.Visibility = ViewStates.Visible;
            }
            else
            {
                List<ImageAttachmentPreviewController> imgControllers = new List<ImageAttachmentPreviewController>();

                // Re-calculate image attachment preview dimensions. This will enable the UI to be
                // downscalable to lower resolutions
                int imageWidth = (int)this.Activity.Resources.GetDimension(Resource.Dimension.RowImagePreviewWidth);
                int imageHeight = (int)this.Activity.Resources.GetDimension(Resource.Dimension.RowImagePreviewHeight);
                int imageRowMargin =
                    (int)this.Activity.Resources.GetDimension(Resource.Dimension.RowImagePreviewRowMargin);

                // Images are laid out three per row: the index divided by 3 groups indices 0–2
                // into row 0, 3–5 into row 1, so 7 images give rows of 3, 3 and 1.
                foreach (IEnumerable<NoteAttachment> attachmentRow in pictureAttachments
                                                                                .Select(
                                                                                    (pAttachment, index) =>
                                                                                    new
                                                                                    {
                                                                                        Attachment = pAttachment,
                                                                                        Index = index
                                                                                    })
                                                                                .GroupBy(pairing => pairing.Index/3)
                                                                                .Select(
                                                                                    grouping =>
                                                                                    from pairing in grouping
                                                                                    select pairing.Attachment))
                {
                    LinearLayout rowContainer = new LinearLayout(this.Activity);
                    LinearLayout.LayoutParams rowContainerParams = new LinearLayout.LayoutParams(
                        ViewGroup.LayoutParams.WrapContent,
                        ViewGroup.LayoutParams.WrapContent);


                    // Mock up a margin around the row, so that its content has some space around it
                    rowContainerParams.TopMargin = imageRowMargin;
                    rowContainerParams.BottomMargin = imageRowMargin;
                    rowContainerParams.Gravity = GravityFlags.Left;
                    rowContainer.LayoutParameters = rowContainerParams;
                    rowContainer.Orientation = Orientation.Horizontal;

                    this.pictureAttachmentsContainer.AddView(rowContainer);

                    foreach (
                        NoteAttachment attachment in attachmentRow)
                    {
                        // The file was checked when filtering; this repeats it because the
                        // deferred query re-evaluates, and a file removed in between stops the
                        // bind with an exception.
                        if (!fileRepository.FileExists(attachment.Filename))
                        {
                            throw new InvalidOperationException("Cannot instantiate a preview for an image that does not exist");
                        }

                        View row = inflater.Inflate(Resource.Layout.ImageAttachmentsRow, rowContainer, false);
                        ImageView attachmentImageView = row.FindViewById<ImageView>(Resource.Id.imgAttachment);
                        rowContainer.AddView(row);

                        string completePathToFile = this.fileRepository.GetCompletePathToFilename(attachment.Filename);

                        Picasso.With(this.Activity)
                               .Load("file://" + completePathToFile)
                               .Resize(imageWidth, imageHeight).CenterCrop().Into(attachmentImageView);

                        ImageAttachmentPreviewController previewController = new ImageAttachmentPreviewController(
                            attachment, row, this.Activity, completePathToFile);
                        previewController.ActionModeRequested += this.OnPreviewImageActionModeRequested;
                        previewController.CheckedChanged += this.OnPreviewImageCheckedChange;
                        imgControllers.Add(previewController);
                    }
                }

                this.pictureAttachmentsContainer.Visibility = ViewStates.Visible;
                this.noPicturesLabel.Visibility = ViewStates.Gone;

                // imageControllers is only replaced when at least one picture exists; with none,
                // the previous controllers are kept.
                this.imageControllers = imgControllers;

                // Preserve preview image selection state if it exists
                if (uiState.SelectedAttachmentFilenames.Any())
                {
                    // Start an action mode in this activity, if needed
                    this.InvokeActionMode();

                    foreach (string checkedFilename in uiState.SelectedAttachmentFilenames)
                    {
                        this.imageControllers.FirstOrDefault(x => x.Attachment.Filename == checkedFilename)
                            ?.SetChecked(true);
                    }
                }
            }

            this.voiceRowControllers = voiceControllers.AsEnumerable();

            // Determine if the fragment should be loaded under the scrim
            if (string.IsNullOrEmpty(uiState.NoteText) &&
                !pictureAttachments.Any() &&
                !voiceAttachments.Any() &&
                this.displayAction == NoteDisplayAction.ShowDetail)
            {
                this.attachmentAdditionMenu.Open(true);
            }
        }

        #endregion

        #region Preview Image Manipulation

        /// <summary>
        /// Triggers an action mode for this activity.
        /// </summary>
        private void InvokeActionMode()
        {
            // Must use the support app as we're inside a fragment
            AppCompatActivity baseActivity = (AppCompatActivity)this.Activity;
            // StartSupportActionMode calls OnCreateActionMode on this fragment as the callback.
            this.actionMode = baseActivity.StartSupportActionMode(this);
        }

        /// <summary>
        /// Stops any action mode currently active in this fragment.
        /// </summary>
        private void StopActionMode()
        {
            if (this.actionMode != null)
            {
                this.actionMode.Finish();
            }
        }

        /// <summary>
        /// Raised when a preview image's check state changes.
        /// </summary>
        private void OnPreviewImageCheckedChange(object sender, bool checkValue)
        {
            ImageAttachmentPreviewController controller = sender as ImageAttachmentPreviewController;

            if (controller == null)
            {
                return;
            }

            if (checkValue)
            {
                uiState.SelectedAttachmentFilenames.Add(controller.Attachment.Filename);
            }
            else
            {
                uiState.SelectedAttachmentFilenames.Remove(controller.Attachment.Filename);
            }

            // Determine if we need to end this activity's action mode if no preview is checked any longer
            bool anyAttachmentImageChecked = this.imageControllers.Any(iC => iC.IsChecked);

            if (!anyAttachmentImageChecked)
            {
                this.StopActionMode();
            }
        }

        /// <summary>
        /// Raised when a preview image's action mode has been requested.
        /// </summary>
        private void OnPreviewImageActionModeRequested(object sender, EventArgs e)
        {
            // The action mode is started before the item is checked, so the previews are in action
            // mode by the time the check is raised.
            this.InvokeActionMode();

            ImageAttachmentPreviewController controller = sender as ImageAttachmentPreviewController;

            if (controller != null)
            {
                // The event is raised so the filename is added to the selection set used for
                // deletion.
                controller.SetChecked(true, true);
            }
        }

        #endregion

        /// <inheritdoc />
        public bool OnActionItemClicked(ActionMode mode, IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.DeleteImageAction:
                    this.DeleteSelectedImages();
                    return true;

                default:
                    return false;
            }
        }

        /// <inheritdoc />
        public bool OnCreateActionMode(ActionMode mode, IMenu menu)
        {
            // Vibrate using a short vibration
            Vibrator vibrationService = this.Activity.GetSystemService(Context.VibratorService) as Vibrator;
            // The action mode reuses the CallDetailsMenu resource; OnActionItemClicked only acts
            // on DeleteImageAction.
            mode.MenuInflater.Inflate(Resource.Menu.CallDetailsMenu, menu);

            // Make all preview images in action mode enabled state
            foreach (ImageAttachmentPreviewController previewController in imageControllers)
            {
                previewController.ActionModeEnabled = true;
            }

            // Vibrate takes milliseconds; this is a 250 ms pulse.
            vibrationService.Vibrate(250);
            return true;
        }

        /// <inheritdoc />
        public void OnDestroyActionMode(ActionMode mode)
        {
            // Cleared first so StopActionMode and the deletion dialog see no live action mode
            // while previews are being unchecked.
            this.actionMode = null;

            // Make all preview images in action mode disabled and unchecked state
            foreach (ImageAttachmentPreviewController previewController in imageControllers)
            {
                previewController.ActionModeEnabled = false;
                // Each uncheck raises CheckedChanged, which removes the filename from the
                // selection set.
                previewController.SetChecked(false, true);
            }
        }

        /// <inheritdoc />
        public bool OnPrepareActionMode(ActionMode mode, IMenu menu)
        {
            // Do nothing
            return false;
        }

        #region Note Attachments

        /// <summary>
        /// Handles the deletion of all attachments whose preview controllers are currently in checked state.
        /// </summary>
        private void DeleteSelectedImages()
        {
            if (this.currentNote == null)
            {
                return;
            }

            // The id is copied now, so the dialog deletes from the note that was shown when it was
            // opened.
            Guid noteIdValue = this.currentNote.Id;
            new AlertDialog.Builder(this.Activity).SetTitle(Resource.String.Message_Type_Warning)
                                                  .SetMessage(Resource.String.CallDetailsFragment_PictureDeletionMessage)
                                                  .SetPositiveButton(
                                                      Resource.String
                                                              .CallDetailsFragment_AudioDeletionConfirmation,
                                                      (s, e) =>
                                                      {
                                                          // The selection set is passed as it stands when the
                                                          // user confirms; finishing the action mode
                                                          // afterwards unchecks previews and empties the set.
                                                          this.contactsLoader.RemoveNoteAttachments(noteIdValue,
                                                                                                    uiState
                                                                                                        .SelectedAttachmentFilenames
                                                                                                        .AsEnumerable());

                                                          // End the action mode
                                                          if (this.actionMode != null)
                                                          {
                                                              this.actionMode.Finish();
                                                          }
                                                      })
                                                  .SetNegativeButton(Resource.String.CallDetailsFragment_AudioDeletionNegation,
                                                                     (s, e) =>
                                                                     {
                                                                         // Do nothing
                                                                     }).Create().Show();
        }

        /// <summary>
        /// Releases all event handlers attached to each voice attachment controller currently bound.
        /// </summary>
        private void CleanupControllers()
        {
            if (this.voiceRowControllers != null)
            {
                foreach (VoiceAttachmentRowController controller in this.voiceRowControllers)
                {
                    controller.OnDestroy();
                }
            }
        }

        /// <summary>
        /// Ensures that the note this fragment represents has been loaded before attempting to take
        /// an action that requires it.
        /// </summary>
        private void EnsureNoteIsLoaded()
        {
            if (this.currentNote == null)
            {
                throw new InvalidOperationException("Cannot add an attachment if the note has yet to be loaded");
            }
        }

        [InjectOnClick(Resource.Id.RemoveNoteReminder)]
        private void OnRemoveReminderButtonClicked(object source, EventArgs args)
        {
            new AlertDialog.Builder(this.Activity).SetTitle(Resource.String.Message_Type_Warning)
                                                  .SetMessage(Resource.String.NoteReminder_RemovalMessage)
                                                  .SetPositiveButton(Resource.String.CallDetailsFragment_AudioDeletionConfirmation, (s, e) =>
                                                  {
                                                      // A new note is built with the reminder flag false
                                                      // and no date; the text currently in the editor is
                                                      // saved along with it.
                                                      Note newNote = new Note(currentNote.Id, currentNote.CreationDate, this.noteContentText.Text,
                                                          currentNote.Attachments, false, null);
                                                      this.UpdateNote(newNote);
                                                  })
                                                  .SetNegativeButton(Resource.String.CallDetailsFragment_AudioDeletionNegation,
                                                                     (s, e) =>
                                                                     {
                                                                         // Do nothing
                                                                     }).Create().Show();
        }

        #region Image Addition

        [InjectOnClick(Resource.Id.AddPictureBu)]
        private void OnAddPictureButtonClicked(object source, EventArgs args)
        {
            // Unlike recording, adding a picture does not check that the note is loaded; the
            // result handler waits for the load instead.
            this.AddPictureToNote();
            this.attachmentAdditionMenu.Close(true);
        }

        [InjectOnClick(Resource.Id.AddRecordingBu)]
        private void OnAddRecordingButtonClicked(object source, EventArgs args)
        {
            this.AddRecordingToNote();
            this.attachmentAdditionMenu.Close(true);
        }

        [InjectOnClick(Resource.Id.AddReminderBu)]
        private void OnAddReminderButtonClicked(object source, EventArgs args)
        {
            this.AddReminderToNote();
            this.attachmentAdditionMenu.Close(true);
        }

        /// <summary>
        /// Attempts to start recording a voice note into this note, checking for any relevant permissions
        /// it may require during runtime.
        /// </summary>
        private void AddRecordingToNote()
        {
            // Throws if no note has been loaded, since the recording dialog needs the note id.
            this.EnsureNoteIsLoaded();

            // Ensure we have permission to use the microphone
            if (Build.VERSION.SdkInt >= BuildVersionCodes.M &&
                ContextCompat.CheckSelfPermission(Activity, Android.Manifest.Permission.RecordAudio) !=
                Permission.Granted)
            {
                // Requested through the activity, so the result reaches this fragment only if the
                // activity forwards OnRequestPermissionsResult.
                ActivityCompat.RequestPermissions(this.Activity, new[] { Android.Manifest.Permission.RecordAudio },
                                                  NoteDetailsFragment.MicrophonePermissionRequestId);
            }
            else
            {
                this.StartRecordingAudio();
            }
        }

        /// <summary>
        /// Performs actions based on the result of a microphone permission request.
        /// </summary>
        /// <param name="permissions">The permissions that were requested.</param>
        /// <param name="grantResults">The results of requesting the permissions.</param>
        private void OnMicrophonePermissionRequestResult(string[] permissions, Permission[] grantResults)
        {
            if (permissions == null)
            {
                throw new ArgumentNullException("permissions");
            }

            if (grantResults == null)
            {
                throw new ArgumentNullException("grantResults");
            }

            // Only the first result is read, as the request asks for a single permission; an empty
            // result array, which Android sends when the request is interrupted, would throw here.
            if (grantResults[0] == Permission.Granted)
            {
                this.StartRecordingAudio();
            }
            else
            {
                Snackbar.Make(this.rootView, Resource.String.MicrophonePermissionRejected, Snackbar.LengthLong).Show();
            }
        }

        /// <summary>
        /// Invokes the device's microphone in order to record an audio note into this note.
        /// </summary>
        private void StartRecordingAudio()
        {
            this.voiceNoteFragment = VoiceNoteDialogFragment.NewInstance(this.currentNote.Id);
            this.SubscribeToRecordingFragment();

            Handler dialogDelayHandler = new Handler();
            // Showing the dialog is posted to the next loop pass, so it is not shown during a
            // fragment transaction or lifecycle callback in progress, such as a permission result.
            dialogDelayHandler.Post(() => this.voiceNoteFragment.Show(this.Activity.SupportFragmentManager, "voiceNoteFragment"));
        }

        /// <summary>
        /// Attempts to start the device's camera in order to record a new picture into this note, checking for any
        /// relevant permissions it may require during runtime.
        /// </summary>
        private void AddPictureToNote()
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.M &&
                ContextCompat.CheckSelfPermission(this.Activity, Android.Manifest.Permission.Camera) != Permission.Granted)
            {
                ActivityCompat.RequestPermissions(this.Activity, new[] { Android.Manifest.Permission.Camera }, CameraPermissionRequestId);
            }
            else
            {
                this.InvokeCamera();
            }
        }

        /// <summary>
        /// Performs actions based on the result of a camera permission request.
        /// </summary>
        /// <param name="permissions">The permissions that were requested.</param>
        /// <param name="grantResults">The results of requesting the permissions.</param>
        private void OnCameraPermissionRequestResult(string[] permissions, Permission[] grantResults)
        {
            if (permissions == null)
            {
                throw new ArgumentNullException("permissions");
            }

            if (grantResults == null)
            {
                throw new ArgumentNullException("grantResults");
            }

            if (grantResults[0] == Permission.Granted)
            {
                this.InvokeCamera();
            }
            else
            {
                Snackbar.Make(this.rootView, Resource.String.CameraPermissionRejected, Snackbar.LengthLong).Show();
            }
        }

        /// <summary>
        /// Invokes the device's camera application in order to record a picture to save it into this note.
        /// </summary>
        private void InvokeCamera()
        {
            Intent takePictureIntent = new Intent(MediaStore.ActionImageCapture);

            // Ensure that the intent can actually be handled
            if (takePictureIntent.ResolveActivity(Activity.PackageManager) == null)
            {
                // There's nothing on the device that can handle this request
                Snackbar.Make(rootView, Resource.String.NoImageCapturingAppDetected, Snackbar.LengthLong).Show();
                return;
            }

            // Generate a file name for the story the photo
            uiState.PhotoTargetPath = Path.Combine(this.fileRepository.BasePath, DateTime.UtcNow.ToString("yyyyMMdd_HHmmss") + ".jpg");
            // An empty file is created so the camera app has a target.
            File.Create(this.uiState.PhotoTargetPath).Dispose();

            Java.IO.File photoFile = new Java.IO.File(uiState.PhotoTargetPath);
            // A content URI from a FileProvider is required to hand a file to another app on
            // Android 7.0 and later; the authority string must match the provider declared in the
            // manifest.
            Android.Net.Uri photoUri = FileProvider.GetUriForFile(Activity, "NorviMex.Droid.Fise.Authority", photoFile);
            takePictureIntent.PutExtra(MediaStore.ExtraOutput, photoUri);
            this.StartActivityForResult(takePictureIntent, TakePictureIntentRequestId);
        }

        /// <inheritdoc />
        public override async void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Only a successful photo capture is handled; a cancelled capture leaves the empty
            // target file behind.
            if (requestCode != TakePictureIntentRequestId || resultCode != (int)Android.App.Result.Ok)
            {
                return;
            }

            try
            {
                // After recreation the result can arrive before the note has loaded; awaiting the
                // load task ensures currentNote is set.
                await this.noteLoadedTCS.Task;
            }
            catch (TaskCanceledException)
            {
                // The task is canceled in OnDestroy, so a destroyed fragment drops the result.
                return;
            }

            // Save the image into the notes database
            string filename = Path.GetFileName(uiState.PhotoTargetPath);
            this.contactsLoader.AddNoteAttachment(this.currentNote.Id, filename, NoteAttachmentType.Image);
        }

        #endregion

        /// <summary>
        /// Shows all UI elements related to the process of selecting a reminder's date and time of alertment.
        /// </summary>
        private void AddReminderToNote()
        {
            DateTime now = DateTime.Today;
            // The picker months are 0-based, so the current month is passed minus one.
            DatePickerDialog datePicker = DatePickerDialog.NewInstance(this, now.Year, now.Month - 1, now.Day);
            datePicker.Show(this.Activity.FragmentManager, "datePicker");
        }

        /// <summary>
        /// Raised when the user has selected a date in the date dialog.
        /// </summary>
        void DatePickerDialog.IOnDateSetListener.OnDateSet(DatePickerDialog dialog, int year, int month, int dayOfMonth)
        {

            // For reasons unknown, months are not 1-based but 0-based in this date picker
            this.reminderDate = new DateTime(year, month + 1, dayOfMonth);

            // Only the date is compared, so any time on today is accepted; the time picked next is
            // not checked against now.
            if (this.reminderDate < DateTime.Today)
            {
                this.ShowReminderInThePastWarning();
                return;
            }

            // The time picker opens at 12:00 with a 12-hour layout (false).
            TimePickerDialog timePickerDialog = TimePickerDialog.NewInstance(this, 12, 0, false);
            timePickerDialog.Show(this.Activity.FragmentManager, "timePicker");
        }

        /// <summary>
        /// Raised when the user has selected a time in the time dialog.
        /// </summary>
        void TimePickerDialog.IOnTimeSetListener.OnTimeSet(RadialPickerLayout view, int hourOfDay, int minute,
                                                           int second)
        {
            // Create the reminder
            this.reminderDate = new DateTime(reminderDate.Year, reminderDate.Month, reminderDate.Day, hourOfDay, minute,
                                             second);

            // Save note using all relevant attributes
            Note updatedNote = new Note(this.currentNote.Id,
                                         this.currentNote.CreationDate,
                                         this.noteContentText.Text,
                                         this.currentNote.Attachments,
                                         true,
                                         this.reminderDate);
            this.UpdateNote(updatedNote);
        }

        /// <summary>
        /// Shows helpful information to the user regaring the fact that a reminder must have a future date.
        /// </summary>
        private void ShowReminderInThePastWarning()
        {
            Snackbar.Make(this.rootView, Resource.String.NoteDetailsFragment_PastDateMessage, Snackbar.LengthLong).Show();
        }

        /// <summary>
        /// Subscribes to the events of a recording fragment that was already loaded by the framework.
        /// </summary>
        private void SubscribeToRecordingFragment()
        {
            if (this.voiceNoteFragment == null)
            {
                return;
            }

            this.voiceNoteFragment.VoiceAttachmentGenerated += this.OnVoiceAttachmentGenerated;
            this.voiceNoteFragment.RecordingCancelled += this.OnVoiceRecordingCancelled;
        }

        /// <summary>
        /// Updates this UI to reflect a newly created attachment.
        /// </summary>
        private void OnVoiceAttachmentGenerated(object sender, NoteAttachment e)
        {
            // The recording has been saved by the dialog, so reloading the note shows the new
            // voice row.
            this.contactsLoader.FetchNoteDetails(this.currentNote.Id);
            this.CleanupRecordingFragment();
        }

        /// <summary>
        /// Releases all references to the recording fragment as it gets dismissed.
        /// </summary>
        private void OnVoiceRecordingCancelled(object sender, EventArgs e)
        {
            this.CleanupRecordingFragment();
        }

        /// <summary>
        /// Cleans up any event reference the recording fragment had piled up.
        /// </summary>
        private void CleanupRecordingFragment()
        {
            if (this.voiceNoteFragment != null)
            {
                // Remove any piled up event handler, just in case the fragment remains open
                this.voiceNoteFragment.RecordingCancelled -= this.OnVoiceRecordingCancelled;
                // Both handlers are removed and the reference dropped, so a later recording
                // subscribes only once.
                this.voiceNoteFragment.VoiceAttachmentGenerated -= this.OnVoiceAttachmentGenerated;
                this.voiceNoteFragment = null;
            }
        }

        /// <summary>
        /// Displays a confirmation dialog for requesting the deletion of a note attachment.
        /// </summary>
        /// <param name="sender">The object that sent the event.</param>
        /// <param name="attachmentToDelete">The note whose deletion has been requested.</param>
        private void OnAttachmentDeletionRequested(object sender, NoteAttachment attachmentToDelete)
        {
            if (attachmentToDelete == null)
            {
                throw new ArgumentNullException("attachmentToDelete");
            }

            new AlertDialog.Builder(this.Activity).SetTitle(Resource.String.Message_Type_Warning)
                                                  .SetMessage(Resource.String.CallDetailsFragment_AudioDeletionMessage)
                                                  .SetPositiveButton(
                                                      Resource.String.CallDetailsFragment_AudioDeletionConfirmation, (s, e) =>
                                                      {
                                                          // This will initialize the process of removing an attachnemt from
                                                          // its note
                                                          this.contactsLoader.RemoveNoteAttachment(
                                                              this.currentNote.Id,
                                                              attachmentToDelete.Filename);
                                                      })
                                                  .SetNegativeButton(Resource.String.CallDetailsFragment_AudioDeletionNegation,
                                                                     (s, e) =>
                                                                     {
                                                                         // Do nothing
                                                                     }).Create().Show();
        }

        /// <summary>
        /// Performs actions pertaining to evaluate the outcome of a attachment addition operation.
        /// </summary>
        /// <param name="additionResponse">The response recording the result of such operation.</param>
        private void OnAttachmentCreationCompleted(ContactsLoader.Response additionResponse)
        {
            if (additionResponse == null)
            {
                throw new ArgumentNullException("additionResponse");
            }

            if (additionResponse.Exception != null)
            {
                Snackbar.Make(this.rootView, Resource.String.NoteDetailsFragment_AttachmentAdditionFailureFeedback,
                              Snackbar.LengthLong).Show();
                return;
            }

            // Inform and refresh UI
            Snackbar.Make(this.rootView, Resource.String.NoteDetailsFragment_AttachmentAdditionSuccessFeedback,
                          Snackbar.LengthLong).Show();
            // The note is reloaded so the new attachment appears.
            this.contactsLoader.FetchNoteDetails(this.currentNote.Id);
        }

        /// <summary>
        /// Performs actions related to the successful deletion of an attachment.
        /// </summary>
        private void OnAttachmentDeletionCompleted()
        {
            this.contactsLoader.FetchNoteDetails(this.currentNote.Id);
        }

        #endregion

        #region Note Modification

        /// <summary>
        /// Shows a dialog form that allows the user to update the current note's reminder fields.
        /// </summary>
        private void OnNoteUpdateRequested()
        {
            // The note is saved with the editor text; reminder and attachments are taken unchanged
            // from the loaded note.
            Note editNote = new Note(this.currentNote.Id, this.currentNote.CreationDate,
                                      this.noteContentText.Text, this.currentNote.Attachments, this.currentNote.HasReminder, this.currentNote.ReminderDate);
            this.UpdateNote(editNote);
        }

        /// <summary>
        /// Shows a dialog that prompts for delete confirmation.
        /// </summary>
        private void OnNoteDeletionRequested()
        {
            new AlertDialog.Builder(this.Activity).SetTitle(Resource.String.Message_Type_Warning)
                .SetMessage(Resource.String.DeleteNoteMessage)
                .SetPositiveButton(Resource.String.CallDetailsFragment_AudioDeletionConfirmation, (s, e) =>
                {
                    // This will initialize the process of deleting the note
                    this.contactsLoader.DeleteNote(this.currentNote.Id);
                })
                .SetNegativeButton(Resource.String.CallDetailsFragment_AudioDeletionNegation,
                    (s, e) =>
                    {
                        // Do nothing
                    }).Create().Show();
        }

        /// <summary>
        /// Performs required actions when a note deletion has been completed.
        /// </summary>
        /// <param name="deletionResponse">The response associated with the operation.</param>
        private void OnNoteDeletionCompleted(ContactsLoader.Response deletionResponse)
        {
            if (deletionResponse == null)
            {
                throw new ArgumentNullException("deletionResponse");
            }

            if (deletionResponse.Exception != null)
            {
                Snackbar.Make(this.rootView, Resource.String.NoteDetailsFragment_DeletionFailureMessage, Snackbar.LengthShort).Show();
                return;
            }

            Snackbar.Make(this.rootView, Resource.String.NoteDetailsFragment_DeletionSuccessMessage,
                          Snackbar.LengthShort).Show();
            // This path leaves without unbinding or stopping the playback service, unlike
            // GoBackToContactDetails in this class.
            this.navActivity.GoBackToContactDetails();
        }

        /// <summary>
        /// Updates the metadata of this note, by saving the contents in an edit text control
        /// and comitting all pending changes to the service.
        /// </summary>
        private void UpdateNote(Note newNote)
        {
            if (newNote == null)
            {
                throw new ArgumentNullException("newNote");
            }

            // Save the text contents of the UI element
            uiState.NoteText = newNote.TextContent;
            uiState.UpdatingNote = true;

            // Update the note
            this.contactsLoader.UpdateNote(newNote);
        }

        #endregion

        /// <inheritdoc />
        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            // The binder is cast to the service controller, so the service must return that type
            // from its binder.
            this.musicPlaybackController = (MusicPlaybackService.Controller)service;
            // The controller may arrive after the note loads; the UI is only bound once both are
            // present.
            this.OnMusicPlaybackControllerAcquired();
        }

        /// <inheritdoc />
        public void OnServiceDisconnected(ComponentName name)
        {
            // A later EnableUI returns early until the service reconnects.
            this.musicPlaybackController = null;
        }

        #region Backbutton Handling

        private void GoBackToContactDetails()
        {
            // Unbinding and stopping the service before leaving ends playback started from this
            // note.
            this.Activity.UnbindService(this);
            this.playbackServiceBound = false;
            this.Activity.StopService(this.musicPlaybackIntent);
            this.navActivity.GoBackToContactDetails();
        }

        /// <inheritdoc />
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions,
                                                        Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            // Both checks run independently, so a result that names both permissions reaches both
            // handlers, each reading only the first result.
            if (permissions.Any(permission => permission == Android.Manifest.Permission.Camera))
            {
                this.OnCameraPermissionRequestResult(permissions, grantResults);
            }

            if (permissions.Any(permission => permission == Android.Manifest.Permission.RecordAudio))
            {
                this.OnMicrophonePermissionRequestResult(permissions, grantResults);
            }
        }

        /// <summary>
        /// Displays a warning to the user offering the user a choice on how to handle
        /// note changes that have yet to be saved.
        /// </summary>
        private void DisplayNoteDirtyWarning()
        {
            new AlertDialog.Builder(this.Activity).SetMessage(Resource.String.NoteDetailsFragment_NoteDirtyMessage)
                                                  .SetTitle(Resource.String.Message_Type_Warning)
                                                  .SetPositiveButton(Resource.String.NoteDetailsFragment_ActionDialogUpdateButtonCaption, (s, e) =>
                                                      {
                                                          // Update note before leaving
                                                          this.OnNoteUpdateRequested();
                                                      })
                                                  .SetNegativeButton(Resource.String.NoteDetailsFragment_ActionDialogNotUpdateButtonCaption, (s, e) =>
                                                      {
                                                          // Discard note changes
                                                          this.StopPlayback();
                                                          // Discarding leaves without unbinding or stopping
                                                          // the playback service.
                                                          this.navActivity.GoBackToContactDetails();
                                                      })
                                                  .SetNeutralButton(Resource.String.NoteDetailsFragment_ActionDialogCancelButtonCaption, (s, e) =>
                                                      {
                                                          // Do nothing, safety first
                                                      })
                                                  .Create().Show();
        }

        /// <inheritdoc />
        public bool CanUserGoBack()
        {
            // Determine if the note is dirty, and let the user decide what to do.
            // Otherwise, simply go back to contact details
            if (this.currentNote == null)
            {
                // While the note is not yet loaded there is nothing to lose, so leaving is always
                // allowed.
                return true;
            }

            // A null stored text is compared as empty, so a new, untouched note is not reported as
            // changed; only the text is compared, not the reminder or attachments.
            if (this.noteContentText.Text != (this.currentNote.TextContent ?? string.Empty))
            {
                this.DisplayNoteDirtyWarning();
                // Returning false keeps the user here; the dialog decides whether to leave.
                return false;
            }
                    
            this.StopPlayback();
            return true;
        }

        /// <summary>
        /// Stops any media playback that may be currently performed by this fragment.
        /// </summary>
        private void StopPlayback()
        {
            // Throws if the playback service is disconnected or never connected.
            this.musicPlaybackController.StopPlayback();
        }

        #endregion

        /// <inheritdoc />
        public Loader OnCreateLoader(int id, Bundle args)
        {
            Loaders loader = (Loaders)id;

            if (loader == Loaders.Contacts)
            {
                return new ContactsLoader(this.Activity);
            }

            // Only the Contacts loader id is known; any other id is a programming error.
            throw new InvalidOperationException(string.Format("Can't instantiate unknown loader id '{0}'", id));
        }

        /// <inheritdoc />
        public void OnLoaderReset(Loader loader)
        {
        }

        /// <inheritdoc />
        public void OnLoadFinished(Loader loader, Java.Lang.Object data)
        {
            Loaders loaderType = (Loaders)loader.Id;

            if (loaderType == Loaders.Contacts)
            {
                // Every result from this loader carries its operation type, so one callback
                // dispatches all contact operations; types not listed, such as a note update, are
                // ignored here.
                ContactsLoader.ResultType operationType = ((ContactsLoader.IResponse)data).ResponseType;

                switch (operationType)
                {
                    case ContactsLoader.ResultType.NoteDetails:
                        ContactsLoader.Response<Note> noteResponse = (ContactsLoader.Response<Note>)data;
                        this.OnNoteDetailsAcquired(noteResponse);
                        break;

                    case ContactsLoader.ResultType.AttachmentCreation:
                        ContactsLoader.Response attachmentCreationResponse = (ContactsLoader.Response)data;
                        this.OnAttachmentCreationCompleted(attachmentCreationResponse);
                        break;

                    case ContactsLoader.ResultType.AttachmentRemoval:
                        this.OnAttachmentDeletionCompleted();
                        break;

                    case ContactsLoader.ResultType.NoteDeletion:
                        ContactsLoader.Response noteDeletionResponse = (ContactsLoader.Response)data;
                        this.OnNoteDeletionCompleted(noteDeletionResponse);
                        break;
                }
            }
        }

        #region BaseAttachmentRowController

        /// <summary>
        /// Encapsulates all business and UI wiring logic required for operating an
        /// attachment row, independently of its type.
        /// </summary>
        private abstract class BaseAttachmentRowController
        {
            /// <summary>
            /// The context within which this controller was instantiated.
            /// </summary>
            private Context owner;

            /// <summary>
            /// The attachment bound to this controller.
            /// </summary>
            private NoteAttachment attachment;

            /// <summary>
            /// Initializes a new instance of the <see cref="BaseAttachmentRowController"/> class.
            /// </summary>
            /// <param name="owner">The context object instantiating this controller.</param>
            /// <param name="attachment">The attachment to be associated with this object.</param>
            protected BaseAttachmentRowController(Context owner, NoteAttachment attachment)
            {
                if (owner == null)
                {
                    throw new ArgumentNullException("owner");
                }

                if (attachment == null)
                {
                    throw new ArgumentNullException("attachment");
                }

                this.owner = owner;
                this.attachment = attachment;
            }

            /// <summary>
            /// Raised when the controller's attachment has been marked to be deleted.
            /// </summary>
            public event EventHandler<NoteAttachment> AttachmentDeletionRequested;

            /// <summary>
            /// Displays a dialog asking for confirmation about deleting the current attachment.
            /// </summary>
            protected void ShowDeletionConfirmationDialog()
            {
                // The owner context must be an activity so the dialog can be shown.
                new AlertDialog.Builder(this.owner).SetTitle(Resource.String.Message_Type_Warning)
                                                   .SetMessage(Resource.String.CallDetailsFragment_AudioDeletionMessage)
                                                   .SetPositiveButton(
                                                       Resource.String.CallDetailsFragment_OkButton, (s, e) =>
                                                       {
                                                           // This will initialize the process of removing an attachnemt from
                                                           // its note
                                                           this.AttachmentDeletionRequested?.Invoke(this, attachment);
                                                       })
                                                   .SetNegativeButton(
                                                       Resource.String
                                                               .CallDetailsFragment_AudioDeletionNegation,
                                                       (s, e) =>
                                                       {
                                                           // Do nothing
                                                       }).Create().Show();
            }
        }

        #endregion

        #region VoiceAttachmentRowController

        /// <summary>
        /// Encapsulates all business and UI wiring logic required for operating a voice attachment
        /// row in this activity.
        /// </summary>
        private class VoiceAttachmentRowController : BaseAttachmentRowController
        {
            /// <summary>
            /// The attachment bound to this controller.
            /// </summary>
            private NoteAttachment attachment;

            /// <summary>
            /// The row index of this controller in its parent container.
            /// </summary>
            private int rowIndex;

            /// <summary>
            /// The context within which this controller was instantiated.
            /// </summary>
            private Context owner;

            /// <summary>
            /// The controller for music playback.
            /// </summary>
            private MusicPlaybackService.Controller musicPlaybackController;

            /// <summary>
            /// The repository that manages a wrapper over the file system.
            /// </summary>
            private IFileRepository fileRepository;

            /// <summary>
            /// The widget that displays audio playback controls.
            /// </summary>
            [InjectView(Resource.Id.PlayButton)]
            private ImageView playbackButton;

            /// <summary>
            /// The widget that displays audio playback progress.
            /// </summary>
            [InjectView(Resource.Id.AttachmentPlaybackProgressbar)]
            private ProgressBar playbackProgressbar;

            /// <summary>
            /// The widget that displays length information about a multimedia file.
            /// </summary>
            [InjectView(Resource.Id.AttachmentFileLengthLabel)]
            private TextView mediaLengthLabel;

            /// <summary>
            /// The timer that helps update the progressbar's pulse.
            /// </summary>
            private System.Timers.Timer pbUpdateTimer;

            /// <summary>
            /// Initializes a new instance of the <see cref="VoiceAttachmentRowController" /> class.
            /// </summary>
            /// <param name="attachment">The attachment to be associated with this object.</param>
            /// <param name="attachmentView">The view containing the UI for displaying this attachment.</param>
            /// <param name="owner">The context object instantiating this controller.</param>
            /// <param name="musicPlaybackController">The service that allows for the playback of media files.</param>
            /// <param name="fileRepository">The service that allows for the manipulation of files on the device.</param>
            /// <param name="rowIndex">The row index of this controller in its parent container.</param>
            public VoiceAttachmentRowController(NoteAttachment attachment, View attachmentView, Context owner,
                                                 MusicPlaybackService.Controller musicPlaybackController,
                                                 IFileRepository fileRepository, int rowIndex)
                : base(owner, attachment)
            {
                if (attachment == null)
                {
                    throw new ArgumentNullException("attachment");
                }

                if (attachmentView == null)
                {
                    throw new ArgumentNullException("attachmentView");
                }

                if (owner == null)
                {
                    throw new ArgumentNullException("owner");
                }

                if (musicPlaybackController == null)
                {
                    throw new ArgumentNullException("musicPlaybackController");
                }

                if (fileRepository == null)
                {
                    throw new ArgumentNullException("fileRepository");
                }

                // Only audio attachments may be bound to a voice row; image rows use
                // ImageAttachmentPreviewController.
                if (attachment.Type != NoteAttachmentType.Audio)
                {
                    throw new InvalidOperationException(string.Format(
                        "Cannot create a {0} instance for an ",
                        "VoiceAttachmentRowController") + string.Format(
                            "attachment of a type different to {0}",
                            "Audio"));
                }

                // Inject required dependencies
                Cheeseknife.Inject(this, attachmentView);
                this.rowIndex = rowIndex;
                this.attachment = attachment;
                this.owner = owner;
                this.musicPlaybackController = musicPlaybackController;
                this.fileRepository = fileRepository;

                // Inject event handlers
                this.musicPlaybackController.PlaybackStateChanged += this.OnMusicPlaybackStateChanged;

                // Load missing widget information
                string completeFilePath = fileRepository.GetCompletePathToFilename(attachment.Filename);

                // MediaMetadataRetriever throws on a missing file, so the missing file is reported
                // here instead.
                if (!File.Exists(completeFilePath))
                {
                    throw new InvalidOperationException("Cannot bind a voice attachment row to a non-existant file");
                }

                MediaMetadataRetriever metadataRetriever = new MediaMetadataRetriever();
                metadataRetriever.SetDataSource(completeFilePath);

                // The duration metadata is milliseconds as a string; Int32.Parse throws if the
                // file has none. Example: "83500" gives 00:01:23.5, shown as "01:23"; durations of
                // an hour or more lose the hours.
                TimeSpan fileLength =
                    TimeSpan.FromMilliseconds(
                        Int32.Parse(metadataRetriever.ExtractMetadata(MetadataKey.Duration)));
                string fileLengthText = fileLength.ToString(@"mm\:ss");
                this.mediaLengthLabel.Text = fileLengthText;
            }

            /// <summary>
            /// Performs any clean up required when this controller is being destroyed.
            /// </summary>
            public void OnDestroy()
            {
                musicPlaybackController.PlaybackStateChanged -= this.OnMusicPlaybackStateChanged;
                this.StopUpdatingProgressbar();
            }

            /// <summary>
            /// Gets the attachment being displayed in this view.
            /// </summary>
            public NoteAttachment Attachment
            {
                get
                {
                    return this.attachment;
                }
            }

            #region UI Updating

            /// <summary>
            /// Applies UI changes according to the playback manifest obtained from the music playback controller.
            /// </summary>
            private void UpdateUI()
            {
                MusicPlaybackService.PlaybackManifest playbackManifest = this.musicPlaybackController.Manifest;

                // Determine what state the button is in
                if (attachment.Filename != System.IO.Path.GetFileName(playbackManifest.PathToFile))
                {
                    // This item is not the one currently being played by whatever controller is using
                    // the music playback service
                    this.playbackButton.SetImageResource(Resource.Drawable.voice_play_blue);
                    this.playbackProgressbar.Progress = 0;
                }
                else if (playbackManifest.State == MusicPlaybackService.PlaybackState.Playing)
                {
                    this.playbackButton.SetImageResource(Resource.Drawable.pause_icon);

                    // Start updating the progressbar
                    this.StartUpdatingProgressbar();
                }
                else
                {
                    this.playbackButton.SetImageResource(Resource.Drawable.voice_play_blue);

                    // Stop progressbar updates
                    this.StopUpdatingProgressbar();
                }
            }

            /// <summary>
            /// Initializes a timer that periodically updates the progressbar.
            /// </summary>
            private void StartUpdatingProgressbar()
            {
                // Any running timer is stopped first, so repeated Playing updates never leave two
                // timers running.
                if (this.pbUpdateTimer != null)
                {
                    this.StopUpdatingProgressbar();
                }

                // Ticks every 300 ms and repeats; the Elapsed handler runs on a thread-pool
                // thread.
                this.pbUpdateTimer = new System.Timers.Timer(TimeSpan.FromSeconds(0.3).TotalMilliseconds);
                this.pbUpdateTimer.AutoReset = true;
                this.pbUpdateTimer.Elapsed += this.OnProgressbarUpdateTimerElapsed;
                this.pbUpdateTimer.Start();
            }

            /// <summary>
            /// Stops any progressbar updates.
            /// </summary>
            private void StopUpdatingProgressbar()
            {
                if (this.pbUpdateTimer == null)
                {
                    return;
                }

                this.pbUpdateTimer.Stop();
                this.pbUpdateTimer.Elapsed -= this.OnProgressbarUpdateTimerElapsed;
                this.pbUpdateTimer = null;
            }

            /// <summary>
            /// Begins playback of this attachment from its first position, if it's not being played already.
            /// </summary>
            private void PlayAudioFromBeginning()
            {
                string completeFilePath = fileRepository.GetCompletePathToFilename(attachment.Filename);
                this.musicPlaybackController.PlayFile(completeFilePath);

                Handler updateWaitingHandler = new Handler();
                // The UI is refreshed one frame (about 16 ms) later, giving the service time to
                // change its state first.
                updateWaitingHandler.PostDelayed(this.UpdateUI, (long)TimeSpan.FromSeconds(1.0/60).TotalMilliseconds);
            }

            #endregion

            #region Event Handlers

            /// <summary>
            /// Raised when the progressbar update timer has ticked, indicating that the pbar
            /// should be updated again.
            /// </summary>
            private void OnProgressbarUpdateTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
            {
                MusicPlaybackService.PlaybackManifest playbackManifest = this.musicPlaybackController.Manifest;

                // Every row gets ticks while its timer runs but only updates when it is the file
                // being played.
                if (attachment.Filename != Path.GetFileName(playbackManifest.PathToFile))
                {
                    // This is not the attachment the service is playing, so do nothing.
                    return;
                }

                if (playbackManifest.FileDuration == null || playbackManifest.PlaybackPosition == null)
                {
                    // Don't take any action unless both the file duration and playback fields
                    // have been written
                    return;
                }

                // Determine the position value to denote updated playback. Note that since these values
                // have second-precision this will be the only value that advances. Value must be normalized
                // to 100, so that its value is within 100 and gets mapped into the bar
                int fileLengthSeconds = (int)playbackManifest.FileDuration.Value.TotalSeconds;

                // Files shorter than one second truncate to zero and would divide by zero, so no
                // progress is shown.
                if (fileLengthSeconds <= 0)
                {
                    return;
                }

                // The cast binds to TotalSeconds before the multiply, so whole seconds are used:
                // 30.7 s of a 120.9 s file gives 30*100/120 = 25.
                int playbackPercent = (int)playbackManifest.PlaybackPosition.Value.TotalSeconds*100/fileLengthSeconds;
                this.playbackProgressbar.Progress = playbackPercent;
            }

            /// <summary>
            /// Raised when the user has clicked on the remove attachment button.
            /// </summary>
            [InjectOnClick(Resource.Id.btnDelete)]
            private void OnDeleteButtonClicked(object source, EventArgs eventArgs)
            {
                this.ShowDeletionConfirmationDialog();
            }

            /// <summary>
            /// Raised when the user has clicked on the playback button.
            /// </summary>
            [InjectOnClick(Resource.Id.PlayButton)]
            private void OnPlaybackButtonClicked(object source, EventArgs e)
            {
                MusicPlaybackService.PlaybackManifest playbackManifest = this.musicPlaybackController.Manifest;

                // Pressing the button on the file that is playing toggles pause and resume; any
                // other state starts over.
                if (attachment.Filename == Path.GetFileName(playbackManifest.PathToFile))
                {
                    switch (playbackManifest.State)
                    {
                        case MusicPlaybackService.PlaybackState.Playing:

                            // Wait, stop playing right now
                            this.musicPlaybackController.PausePlayback();
                            break;

                        case MusicPlaybackService.PlaybackState.Paused:
                            this.musicPlaybackController.ResumePlayback();
                            break;

                        default:

                            // Otherwise, play the file from the beginning
                            this.PlayAudioFromBeginning();
                            // PlayAudioFromBeginning schedules its own UI refresh, so the
                            // immediate update below is skipped.
                            return;
                    }
                    
                    this.UpdateUI();
                }
                else
                {
                    // It is yet to be played as well, start the media player
                    this.PlayAudioFromBeginning();
                }
            }

            /// <summary>
            /// Raised when the underlying music playback controller changes its state,
            /// when the fragment is visible. This can only happen, then,
            /// if the same attachment was sent into playback more than once
            /// concurrently.
            /// 
            /// In most cases, this handler will never be entered.
            /// </summary>
            private void OnMusicPlaybackStateChanged(object sender, EventArgs e)
            {
                this.UpdateUI();
            }

            #endregion
        }

        #endregion

        #region UiState

        /// <summary>
        /// Encapsulates the state of the note details fragment's UI, providing a means to serialize its state
        /// automatically on operating system events such as an orientation change.
        /// </summary>
        private class UiState : Java.Lang.Object, IParcelRestorable, IParcelable
        {
            /// <summary>
            /// Gets the creator instance associated with this kind of parcelable object.
            /// </summary>
            [Java.Interop.ExportField("CREATOR")]
            public static IParcelableCreator GetCreator()
            {
                // The CREATOR field is how Android rebuilds a UiState from the saved bundle.
                return new IRestorableParcelableCreator<UiState>();
            }

            /// <summary>
            /// Gets or sets a value indicating whether the associated note has been created.
            /// </summary>
            public bool NoteCreated { get; set; }

            /// <summary>
            /// Gets or sets the identifier of an associated note, if any.
            /// </summary>
            public Guid NoteId { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the intent-sent actions has been attended.
            /// </summary>
            public bool ActionHandled { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether a note is being updated.
            /// </summary>
            public bool UpdatingNote { get; set; }

            /// <summary>
            /// Gets or sets the path of the full-sized picture to take.
            /// </summary>
            public string PhotoTargetPath { get; set; }

            /// <summary>
            /// Gets or sets the text of an edition note for a note.
            /// </summary>
            public string NoteText { get; set; }

            /// <summary>
            /// Gets the file paths of those attachments that are currently selected.
            /// </summary>
            public HashSet<string> SelectedAttachmentFilenames { get; private set; }

            /// <summary>
            /// Initializes a new instance of the <see cref="UiState" /> class.
            /// </summary>
            public UiState()
            {
                this.SelectedAttachmentFilenames = new HashSet<string>();
            }

            /// <inheritdoc />
            public int DescribeContents()
            {
                return 0;
            }

            /// <inheritdoc />
            public void RestoreFromParcel(Parcel source)
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source");
                }

                this.NoteCreated = source.ReadInt() == 1;
                // Guid.Parse needs the string written by WriteToParcel; a default Guid round-trips
                // as all zeros.
                this.NoteId = Guid.Parse(source.ReadString());
                this.ActionHandled = source.ReadInt() == 1;
                this.UpdatingNote = source.ReadInt() == 1;
                this.PhotoTargetPath = source.ReadString();
                this.NoteText = source.ReadString();

                // Fields are read in exactly the order WriteToParcel writes them; any change must
                // be made in both methods together.
                int selectedAttachmentsCount = source.ReadInt();
                for (int i = 0; i < selectedAttachmentsCount; i++)
                {
                    string filename = source.ReadString();
                    SelectedAttachmentFilenames.Add(filename);
                }
            }

            /// <inheritdoc />
            public void WriteToParcel(Parcel dest, ParcelableWriteFlags flags)
            {
                if (dest == null)
                {
                    throw new ArgumentNullException("dest");
                }

                dest.WriteInt(this.NoteCreated ? 1 : 0);
                dest.WriteString(this.NoteId.ToString());
                dest.WriteInt(this.ActionHandled ? 1 : 0);
                dest.WriteInt(this.UpdatingNote ? 1 : 0);
                dest.WriteString(this.PhotoTargetPath);
                dest.WriteString(this.NoteText);

                // The count is written before the names so RestoreFromParcel knows how many to
                // read.
                dest.WriteInt(SelectedAttachmentFilenames.Count);

                foreach (string attachmentFilename in SelectedAttachmentFilenames)
                {
                    dest.WriteString(attachmentFilename);
                }
            }
        }

        #endregion

        #region ImageAttachmentPreviewController

        /// <summary>
        /// Provides all functionality required to manage an image attachment preview's presentation,
        /// UI events and state.
        /// </summary>
        private class ImageAttachmentPreviewController
        {
            /// <summary>
            /// The context that owns this controller.
            /// </summary>
            private Context owner;

            /// <summary>
            /// The full path to file associated with this attachment.
            /// </summary>
            private string filePath;

            /// <summary>
            /// The transparent background view that becomes enabled once this preview
            /// image is selected in an action mode context.
            /// </summary>
            [InjectView(Resource.Id.viewAttachmentBackground)]
            private View backgroundView;

            /// <summary>
            /// A value indicating whether the preview image associated with
            /// this controller has been marked as checked in UI.
            /// </summary>
            private bool attachmentIsChecked;

            /// <summary>
            /// Initializes a new instance of the <see cref="ImageAttachmentPreviewController" /> class.
            /// </summary>
            /// <param name="attachment">The attachment to be associated with this object.</param>
            /// <param name="itemView">The root view under which all related views are loaded.</param>
            /// <param name="owner">The context object instantiating this controller.</param>
            /// <param name="filePath">The file path at which the file associated with this controller lives.</param>
            public ImageAttachmentPreviewController(NoteAttachment attachment, View itemView, Context owner, string filePath)
            {
                if (attachment == null)
                {
                    throw new ArgumentNullException("attachment");
                }

                if (itemView == null)
                {
                    throw new ArgumentNullException("itemView");
                }

                if (owner == null)
                {
                    throw new ArgumentNullException("owner");
                }

                if (string.IsNullOrEmpty(filePath))
                {
                    throw new ArgumentNullException("filePath");
                }

                // Inject required dependencies
                Cheeseknife.Inject(this, itemView);
                // The attachment is set only after the views are injected, so the controller is
                // fully set up before any click can reach it.
                this.Attachment = attachment;
                this.owner = owner;
                this.filePath = filePath;
            }

            /// <summary>
            /// Raised when the preview image's check state has changed.
            /// </summary>
            public event EventHandler<bool> CheckedChanged;

            /// <summary>
            /// Raised when a long press on the image preview has requested
            /// the enabling of an action mode.
            /// </summary>
            public event EventHandler ActionModeRequested;

            /// <summary>
            /// Gets a value indicating whether the preview image associated with
            /// this controller has been marked as checked in UI.
            /// </summary>
            public bool IsChecked
            {
                get
                {
                    return this.attachmentIsChecked;
                }
            }

            /// <summary>
            /// Gets or sets a value indicating whether the attachment preview image associated with
            /// this controller is in action mode.
            /// </summary>
            public bool ActionModeEnabled { get; set; }

            /// <summary>
            /// Gets the attachment this controller represents in UI.
            /// </summary>
            public NoteAttachment Attachment { get; private set; }

            /// <summary>
            /// Sets a new check state for the associated preview image, and optionally raises the CheckedChanged event.
            /// </summary>
            /// <param name="newCheckedValue">The new check state value to be set.</param>
            /// <param name="invokeEvent">Wether the change in state should also raise the CheckedChanged event.</param>
            public void SetChecked(bool newCheckedValue, bool invokeEvent = false)
            {
                this.attachmentIsChecked = newCheckedValue;
                this.UpdateBackgroundVisibility();

                if (invokeEvent)
                {
                    // Events are optional so restoring a selection can check previews without
                    // touching the selection set.
                    this.CheckedChanged?.Invoke(this, newCheckedValue);
                }
            }

            /// <summary>
            /// Makes the transparent background shadow of a preview image view visible if
            /// the associated preview image is checked, and invisible otherwise.
            /// </summary>
            private void UpdateBackgroundVisibility()
            {
                if (this.attachmentIsChecked)
                {
                    this.backgroundView.Visibility = ViewStates.Visible;
                }
                else
                {
                    // Invisible rather than Gone, so the overlay keeps its space and the preview
                    // size does not change.
                    this.backgroundView.Visibility = ViewStates.Invisible;
                }
            }

            /// <summary>
            /// Raised when the user has clicked on an attachment preview image.
            /// </summary>
            [InjectOnClick(Resource.Id.imgAttachment)]
            private void OnImageViewClicked(object source, EventArgs e)
            {
                // In action mode a click toggles selection instead of opening the full-screen
                // view.
                if (this.ActionModeEnabled)
                {
                    // If in action mode, check this button
                    this.SetChecked(!this.attachmentIsChecked, true);
                }
                else
                {
                    // Otherwise, show the image in a full-screen activity
                    Intent intent = new Intent(this.owner, typeof(PictureViewActivity));
                    intent.PutExtra(PictureViewActivity.PictureFilePathArgument, filePath);
                    this.owner.StartActivity(intent);
                }
            }

            /// <summary>
            /// Raised when the user performs a long click on a preview image.
            /// </summary>
            [InjectOnLongClick(Resource.Id.imgAttachment)]
            private void OnImageViewLongClicked(object source, View.LongClickEventArgs e)
            {
                // A long click while already in action mode does nothing; selection then goes
                // through single clicks.
                if (!this.ActionModeEnabled)
                {
                    this.ActionModeRequested?.Invoke(this, null);
                }
            }
        }

        #endregion

        #region NoteDisplayAction

        /// <summary>
        /// Describes the intent the context entered this fragment with.
        /// </summary>
        public enum NoteDisplayAction
        {
            /// <summary>
            /// Default action, display the existing content of the note, or create a new note without content.
            /// </summary>
            ShowDetail = 0,

            /// <summary>
            /// Display the content of the note, and the keyboard so that the user can type new content.
            /// </summary>
            WriteContent = 1,

            /// <summary>
            /// Display the existing content of the note, and take a picture to add it to it.
            /// </summary>
            TakePicture,

            /// <summary>
            /// Display the existing content of the note, and record audio to add it to it.
            /// </summary>
            RecordAudio,

            /// <summary>
            /// Display the existing content of the note, and add a reminder to it.
            /// </summary>
            AddReminder,
        }

        #endregion

        #region INavigationCallbacks

        /// <summary>
        /// An interface for objects that wish to react to navigation events
        /// from this fragment, when ocurring.
        /// </summary>
        public interface INavigationCallbacks
        {
            /// <summary>
            /// Signals that this fragment wants to go back to show call details for the event that
            /// triggers it.
            /// </summary>
            void GoBackToContactDetails();
        }

        #endregion

        /// <summary>
        /// Describes the identifiers used to differentiate among different contact-related fragment loaders.
        /// </summary>
        private enum Loaders
        {
            /// <summary>
            /// The id of the loader that loads all contacts associated with the device.
            /// </summary>
            Contacts = 0
        }
    }
}
