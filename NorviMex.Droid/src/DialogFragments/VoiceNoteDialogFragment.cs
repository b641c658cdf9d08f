/*
 * Runs a voice-note recording dialog backed by a service that is both started and bound. OnStart
 * starts and binds the service, OnServiceConnected takes its Controller binder, and
 * OnRecordingServiceAcquired either returns a recording that is already complete or starts
 * recording for the note ID from the arguments. While recording, a main-thread Handler keeps
 * re-posting UpdateProgressbar until the keepPostingUpdates flag is cleared. Finishing saves
 * through the controller and waits for RecordingSaved or RecordingTimedOut, which raise
 * VoiceAttachmentGenerated; cancelling raises RecordingCancelled. Pausing shows the service's
 * recording notification and resuming hides it.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Com.Lilarcor.Cheeseknife;
using NorviMex.Common.DataModels;
using NorviMex.Common.DataModels.Contacts;
using NorviMex.Droid.Services;
using static NorviMex.Droid.Services.VoiceNoteRecordingService;
using AlertDialog = Android.Support.V7.App.AlertDialog;

namespace NorviMex.Droid.DialogFragments
{
    public class VoiceNoteDialogFragment : AppCompatDialogFragment,
        IDialogInterfaceOnClickListener, View.IOnClickListener,
        IServiceConnection
    {
        public const string NoteIdArgument = "NoteIdArgument";
        public const string ActionArgument = "ActionArgument";
        public const string AudioFilePathArgument = "AudioFilePathArgument";

        /// <summary>
        /// Set only while bound to the service. It is null before OnServiceConnected and after
        /// disconnection, and the confirm and cancel handlers throw InvalidOperationException if
        /// they find it null.
        /// </summary>
        private Controller recordingController;
        private Guid noteId;

        [InjectView(Resource.Id.recording_progressbar)]
        private ProgressBar recordingProgressbar;
        [InjectView(Resource.Id.recording_status_message)]
        private TextView recordingStatusText;
        [InjectView(Resource.Id.recording_barner_current_duration)]
        private TextView currentRecordingDurationLabel;
        [InjectView(Resource.Id.recording_barner_max_duration)]
        private TextView maxRecordingDurationLabel;

        private Button positiveDialogButton;
        private Button negativeDialogButton;

        private Intent voiceRecordingIntent;
        private AlertDialog dialog;

        private Handler uiHandler;

        private Button confirmationButton;

        public event EventHandler<NoteAttachment> VoiceAttachmentGenerated;
        public event EventHandler RecordingCancelled;

        /// <summary>
        /// The note ID travels as a string argument in the fragment's Bundle, and OnCreate parses
        /// it back into a Guid.
        /// </summary>
        public static VoiceNoteDialogFragment NewInstance(Guid noteId)
        {
            Bundle args = new Bundle();
            args.PutString(NoteIdArgument, noteId.ToString());

            return new VoiceNoteDialogFragment
            {
                Arguments = args
            };
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Cancelable = false;

            // A missing bundle or an empty ID throws at once. A string that isn't a GUID makes
            // Guid.Parse throw a FormatException.
            if (Arguments == null) {
                throw new ArgumentNullException(nameof(Arguments));
            }
            string noteId = Arguments.GetString(NoteIdArgument, null);
            if (string.IsNullOrEmpty(noteId)) {
                throw new ArgumentNullException(NoteIdArgument);
            }
            this.noteId = Guid.Parse(noteId);

            // The Handler is bound to the main looper, so every posted progress update runs on the
            // UI thread.
            uiHandler = new Handler(Looper.MainLooper);
        }
        public override void OnDestroy()
        {
            base.OnDestroy();

            // Handlers are detached and progress posting is stopped before the binding is
            // released.
            DisconnectFromRecordingController();
            Activity.UnbindService(this);
        }

        public override void OnStart()
        {
            base.OnStart();

            // Calling StartService before binding keeps the service running after this fragment
            // unbinds; a started service continues until StopService is called. Bind.None asks for
            // no auto-create, because the service has already been started.
            voiceRecordingIntent = new Intent(Activity, typeof(VoiceNoteRecordingService));
            Activity.StartService(voiceRecordingIntent);
            Activity.BindService(voiceRecordingIntent, this, Bind.None);
        }
        public override void OnResume()
        {
            base.OnResume();

            // The AlertDialog's buttons exist only after the dialog has been shown, which happens
            // in OnStart before OnResume runs.
            positiveDialogButton = dialog.GetButton((int)DialogButtonType.Positive);
            negativeDialogButton = dialog.GetButton((int)DialogButtonType.Negative);

            if (recordingController != null && recordingController.Manifest.State == AudioRecordingService.RecordingState.Recording)
            {
                recordingController.HideRecordingNotification();
            }
        }
        public override void OnPause()
        {
            base.OnPause();

            if (recordingController != null && recordingController.Manifest.State == AudioRecordingService.RecordingState.Recording)
            {
                recordingController.ShowRecordingNotification();
            }
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var dialogView = Activity.LayoutInflater.Inflate(Resource.Layout.record_note, null, false);
            Cheeseknife.Inject(this, dialogView);

            var dialogBuilder = new AlertDialog.Builder(Activity)
                .SetView(dialogView)
                .SetPositiveButton(GetString(Resource.String.finish), this)
                .SetNegativeButton(GetString(Resource.String.cancel), this);

            dialog = dialogBuilder.Create();
            // Once the dialog is shown, the positive button's default listener is replaced with
            // this fragment. A tap then reaches View.IOnClickListener.OnClick instead of the
            // AlertDialog handling that closes the dialog, so it stays open while the recording
            // saves.
            dialog.ShowEvent += (s, e) => {
                confirmationButton = dialog.GetButton((int)DialogButtonType.Positive);
                confirmationButton.SetOnClickListener(this);
            };
            return dialog;
        }

        void View.IOnClickListener.OnClick(View view)
        {
            // Only the replaced positive button is acted on here.
            if (view != confirmationButton) { return; }

            OnUserConfirmedRecording();
        }
        /// <summary>
        /// Receives the negative button. The positive case can only arrive here before ShowEvent
        /// has swapped that button's listener.
        /// </summary>
        void IDialogInterfaceOnClickListener.OnClick(IDialogInterface dialog, int whichButton)
        {
            switch ((DialogButtonType)whichButton)
            {
                case DialogButtonType.Negative:
                    OnUserCancelledRecording();
                    break;
                case DialogButtonType.Positive:
                    OnUserConfirmedRecording();
                    break;
            }
        }

        private void OnUserConfirmedRecording()
        {
            if (recordingController == null)
            {
                throw new InvalidOperationException("Cannot operate on a null recordingController");
            }

            // Progress updates stop before saving begins. Both buttons are then disabled until
            // RecordingSaved or RecordingTimedOut dismisses the dialog.
            StopUpdatingTheProgressbar();

            recordingController.SaveNoteRecording();

            recordingStatusText.Text = GetString(Resource.String.voicenote_wait);
            positiveDialogButton.Enabled = false;
            negativeDialogButton.Enabled = false;
        }
        private void OnUserCancelledRecording()
        {
            if (recordingController == null)
            {
                throw new InvalidOperationException("Cannot operate on a null recordingController");
            }

            recordingController.CancelNoteRecording();
            RecordingCancelled?.Invoke(this, null);
            Dismiss();
        }

        /// <summary>
        /// The negative button stays enabled and the dialog becomes cancelable, so the user can
        /// still leave after a failure.
        /// </summary>
        private void DisplayRecordingFailure(int failureMessageId)
        {
            recordingStatusText.Text = GetString(failureMessageId);
            positiveDialogButton.Enabled = false;
            recordingProgressbar.Enabled = false;
            StopUpdatingTheProgressbar();
            Cancelable = true;
        }

        private void OnRecordingServiceAcquired()
        {
            if (recordingController == null) {
                throw new InvalidOperationException("Cannot start recording without a recording controller");
            }

            // If the service already holds a completed recording, that note is delivered and the
            // service is stopped, instead of starting a new recording.
            if (recordingController.RecordingComplete)
            {
                var previouslyRecordedNote = recordingController.GeneratedNote;
                VoiceAttachmentGenerated?.Invoke(this, previouslyRecordedNote);
                Activity.StopService(voiceRecordingIntent);
                Dismiss();
                return;
            }
            
            if (!recordingController.DeviceCanRecordAudio)
            {
                this.DisplayRecordingFailure(Resource.String.recording_embedded_mic_required);
                return;
            }

            // Recording starts only when the service isn't already recording, so reconnecting to a
            // recording in progress resumes the display without restarting it. Any exception from
            // StartRecordingNote turns into the failure message.
            if (!recordingController.IsRecordingNote)
            {
                try
                {
                    recordingController.StartRecordingNote(noteId);
                }
                catch (Exception)
                {
                    DisplayRecordingFailure(Resource.String.recording_failure_message);
                    return;
                }
            }

            // If we get here, we're actually succesfully recording right
            // now, so hook events and start notifications
            recordingStatusText.Text = GetString(Resource.String.regular_swipe_terms);

            // Subscribed only once recording is confirmed. DisconnectFromRecordingController
            // removes both handlers.
            recordingController.RecordingSaved += OnRecordingSaved;
            recordingController.RecordingTimedOut += OnRecordingTimedOut;
            StartUpdatingTheProgressbar();
        }
        private void OnRecordingServiceLost()
        {
            this.DisconnectFromRecordingController();
        }
        
        private void OnRecordingSaved(object source, NoteAttachment newNote)
        {
            NoteAttachment attachment = newNote;

            // A save can report a failed recording. The manifest state decides between showing the
            // failure and returning the attachment.
            if (recordingController.Manifest.State == AudioRecordingService.RecordingState.Failed)
            {
                DisplayRecordingFailure(Resource.String.recording_failure_message);
                Cancelable = true;
                return;
            }

            VoiceAttachmentGenerated?.Invoke(source, attachment);
            Dismiss();
        }
        private void OnRecordingTimedOut(object source, NoteAttachment newNote)
        {
            VoiceAttachmentGenerated?.Invoke(source, newNote);
            Dismiss();
        }
        private void OnRecordingFailure(object source, EventArgs args)
        {
            DisplayRecordingFailure(Resource.String.recording_failure_message);
        }

        private void DisconnectFromRecordingController()
        {
            // Returns early when already disconnected, so repeated calls from OnDestroy and
            // OnRecordingServiceLost are harmless.
            if (recordingController == null) { return; }

            recordingController.RecordingSaved -= this.OnRecordingSaved;
            recordingController.RecordingTimedOut -= this.OnRecordingTimedOut;
            this.StopUpdatingTheProgressbar();

            this.recordingController = null;
        }

        private void StartUpdatingTheProgressbar()
        {
            // The flag check keeps a second call from starting a parallel posting chain and
            // restarting the pulse animation.
            if (this.keepPostingUpdates) { return; }

            var animation = AnimationUtils.LoadAnimation(Activity, Resource.Animation.fade_pulse);
            recordingStatusText.StartAnimation(animation);

            this.keepPostingUpdates = true;
            this.PostProgressbarUpdateRequest();
        }
        private void PostProgressbarUpdateRequest()
        {
            if (!this.keepPostingUpdates) { return; }

            // Each update schedules the next one after a delay of 0.01666666753590107 seconds,
            // truncated to whole milliseconds by the long cast. The chain ends once the flag is
            // cleared, because this method and UpdateProgressbar both check it.
            this.uiHandler.PostDelayed(
                this.UpdateProgressbar,
                (long)TimeSpan.FromSeconds(0.01666666753590107).TotalMilliseconds
            );
        }
        private void StopUpdatingTheProgressbar()
        {
            // Clearing the flag doesn't remove the callback that is already posted. That callback
            // runs one more time and returns at its own flag check.
            this.keepPostingUpdates = false;
        }
        private bool keepPostingUpdates;

        private void UpdateProgressbar()
        {
            if (!this.keepPostingUpdates) { return; }

            var manifest = this.recordingController.Manifest;

            // The manifest must already report a length; without one, the update throws rather
            // than drawing.
            if (!manifest.Length.HasValue) { 
                throw new InvalidOperationException("Cannot update the progressbar if there is no ellapsed time");
            } 

            var maximumRecording = TimeSpan.FromMinutes(MaxRecordingLengthInMinutes);

            double ellapsedSeconds = manifest.Length.Value.TotalSeconds;
            double maximumSeconds = maximumRecording.TotalSeconds;

            // The percentage is truncated to an int. For example, with a 3-minute maximum and 45
            // seconds elapsed, 45 × 100 / 180 gives 25.
            double percentProgress = (ellapsedSeconds * 100.0) / maximumSeconds;
            this.recordingProgressbar.Progress = (int)percentProgress;

            this.currentRecordingDurationLabel.Text = TimeSpan.FromSeconds(ellapsedSeconds).ToString(@"mm\:ss");
            this.maxRecordingDurationLabel.Text = maximumRecording.ToString(@"mm\:ss");

            this.PostProgressbarUpdateRequest();
        }
        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            // Any binder other than the recording Controller throws, so this connection serves
            // only that service.
            if (service is Controller)
            {
                this.recordingController = service as Controller;
                OnRecordingServiceAcquired();
                return;
            }

            throw new InvalidOperationException("Connected to an unknown service, cannot route binding");
        }
        public void OnServiceDisconnected(ComponentName name)
        {
            // Detaches handlers and stops progress updates, then clears the controller so later
            // confirm or cancel calls see it as null.
            if (name.ClassName == "VoiceNoteRecordingService")
            {
                OnRecordingServiceLost();
                this.recordingController = null;
            }
        }
    }
}
