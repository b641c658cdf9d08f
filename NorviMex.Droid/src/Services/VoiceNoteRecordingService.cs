/*
 * Records a voice note into the file repository's folder and, when the note is saved, attaches the
 * file to a note through the contacts provider. StartRecordingNote starts the inherited recorder
 * and a watchdog timer. Either the timer or an explicit save from the controller runs
 * SaveNoteRecording, which stops recording, creates the attachment and raises RecordingSaved or
 * RecordingTimedOut before stopping the service. Cancelling stops the recorder and the watchdog
 * without creating an attachment. Binding returns this class's own controller, which adds
 * note-specific members to the inherited recorder controls.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Util;
using NorviMex.Common;

using AndroidDebug = Android.Util.Log;
using System.IO;
using NorviMex.Common.Wrappers.Environment;
using NorviMex.Common.Wrappers.Time;
using NorviMex.Common.DataAccess;
using Ninject;
using NorviMex.Common.PlatformServices;
using NorviMex.Common.DataModels.Contacts;
using NorviMex.Droid.Configuration;
using Android.Net;

namespace NorviMex.Droid.Services {
    /// <summary>
    /// Represents a service that is responsible for recording a voice note and storing it in a contact's note record.
    /// </summary>
    [Service]
    public class VoiceNoteRecordingService : AudioRecordingService {

        #region Constants

        /// <summary>
        /// This is the watchdog limit: 2 minutes becomes a 120000 ms timer interval.
        /// </summary>
        public const int MaxRecordingLengthInMinutes = 2;

        #endregion

        #region Nested type -> Controller
        
        /// <summary>
        /// Extends the base controller, so clients also get start, stop, manifest and state events.
        /// The constructor re-raises the three note events with the service as sender.
        /// </summary>
        public class Controller : AudioRecordingService.Controller {

            private VoiceNoteRecordingService service;

            #region Events

            public event EventHandler<NoteAttachment> RecordingTimedOut = delegate { };
            public event EventHandler<NoteAttachment> RecordingSaved = delegate { };
            /// <summary>
            /// Forwards the inherited RecordingFailed event, which is raised when
            /// MediaRecorder.Stop fails.
            /// </summary>
            public event EventHandler RecordingFailed = delegate { };

            #endregion

            #region Properties

            public bool IsRecordingNote {
                get {
                    return service.IsRecordingNote;
                }
            }

            public bool RecordingComplete {
                get {
                    return service.RecordingComplete;
                }
            }

            public NoteAttachment GeneratedNote {
                get {
                    return service.GeneratedNote;
                }
            }

            #endregion

            public Controller(VoiceNoteRecordingService service)
                : base(service) {

                if (service == null) {
                    throw new ArgumentNullException("service");
                }

                this.service = service;

                service.RecordingTimedOut += delegate(object s, NoteAttachment e) {
                    RecordingTimedOut(s, e);
                };

                service.RecordingSaved += delegate(object s, NoteAttachment e) {
                    RecordingSaved(s, e);
                };

                service.RecordingFailed += delegate(object s, EventArgs e) {
                    RecordingFailed(s, e);
                };
            }

            public void ShowRecordingNotification() {
                service.ShowRecordingNotification();
            }

            public void HideRecordingNotification() {
                service.HideRecordingNotification();
            }

            public void SaveNoteRecording() {
                service.SaveNoteRecording();
            }

            public void CancelNoteRecording() {
                service.CancelNoteRecording();
            }

            public void StartRecordingNote(Guid noteId) {
                service.StartRecordingNote(noteId);
            }
        }

        #endregion

        #region Fields

        private Controller controller;
        private IContactsProvider contactsProvider;
        private IFileRepository fileRepository;
        private Guid currentNoteId;
        /// <summary>
        /// Created on the thread that calls StartRecordingNote, so posted work runs on that
        /// thread's looper.
        /// </summary>
        private Android.OS.Handler uiHandler;
        private System.Timers.Timer timeoutWatchDog;
        /// <summary>
        /// Set by the watchdog before saving, so that RecordingTimedOut is raised instead of
        /// RecordingSaved.
        /// </summary>
        private bool recordingTimedOut;

        #endregion

        #region Properties

        public bool IsRecordingNote { get; private set; }
        public bool RecordingComplete { get; private set; }
        public NoteAttachment GeneratedNote { get; private set; }

        #endregion

        #region Events

        public event EventHandler<NoteAttachment> RecordingTimedOut = delegate { };
        public event EventHandler<NoteAttachment> RecordingSaved = delegate {  };

        #endregion

        /// <summary>
        /// Dependencies are injected in the constructor, before any binder exists. The base
        /// constructor has already built a plain controller that OnBind no longer returns.
        /// </summary>
        public VoiceNoteRecordingService() : base() {
            ServiceLocator.Inject(this);
            controller = new Controller(this);
        }

        [Inject]
        public void ProvideDependencies(IContactsProvider contactsProvider, IFileRepository fileRepository) {

            if (contactsProvider == null) {
                throw new ArgumentNullException("contactsProvider");
            }

            if (fileRepository == null) {
                throw new ArgumentNullException("fileRepository");
            }

            this.contactsProvider = contactsProvider;
            this.fileRepository = fileRepository;
        }

        public override Android.OS.IBinder OnBind(Intent intent) {
            return controller;
        }

        #region Note Recording

        /// <summary>
        /// File names have second precision, so a second note started within the same second makes
        /// StartRecording throw because the file exists. If StartRecording throws, IsRecordingNote
        /// is left unchanged and no watchdog starts.
        /// </summary>
        private void StartRecordingNote(Guid noteId) {

            currentNoteId = noteId;

            var fileName = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss") + ".mp3";
            
            var outputFile = Path.Combine(fileRepository.BasePath, fileName);
            StartRecording(outputFile);

            IsRecordingNote = true;
            uiHandler = new Handler();

            /* Set up the watchdog that will stop recording after a predefined
             * timeout period.
             * Wraps the event to execute on main thread, so all calls are caught in the SynchronizationContext
             */
            var timeoutMilliseconds = TimeSpan.FromMinutes(MaxRecordingLengthInMinutes).TotalMilliseconds;
            timeoutWatchDog = new System.Timers.Timer(timeoutMilliseconds);

            timeoutWatchDog.Elapsed += OnTimeoutWatchdogElapsed;
            timeoutWatchDog.Start();
        }

        /// <summary>
        /// Runs on a timer thread. The flag is set here, and the save is posted so that it runs on
        /// the handler's thread like an explicit save.
        /// </summary>
        private void OnTimeoutWatchdogElapsed(object sender, System.Timers.ElapsedEventArgs e) {

            recordingTimedOut = true;

            uiHandler.Post(() => {
                SaveNoteRecording();
            });
        }

        /// <summary>
        /// No attachment is created and no note event is raised.
        /// </summary>
        private void CancelNoteRecording() {
            StopRecording();
            IsRecordingNote = false;
            CancelTimeoutWatchdog();
        }

        /// <summary>
        /// Idempotent: after the first call the field is null, and later calls do nothing.
        /// </summary>
        private void CancelTimeoutWatchdog() {

            if (timeoutWatchDog != null) {
                timeoutWatchDog.Stop();
                timeoutWatchDog.Elapsed -= OnTimeoutWatchdogElapsed;
                timeoutWatchDog = null;
            }
        }

        private async void SaveNoteRecording() {

            // The path is captured before StopRecording, because StopRecording clears
            // targetFilePath.
            var targetPath = this.targetFilePath;
            StopRecording();
            CancelTimeoutWatchdog();

            // A failed stop has already deleted the file, so no attachment is created and the
            // service just stops itself.
            if (recordingState == RecordingState.Failed) {
                StopSelf();
                return;
            }

            var fileName = Path.GetFileName(targetPath);
            // Only the file name is stored, not the full path.
            GeneratedNote = await contactsProvider.AddAttachmentToNoteAsync(currentNoteId, fileName, NoteAttachmentType.Audio);

            // RecordingComplete and GeneratedNote are set before the event is raised, so handlers
            // that read the controller see the finished note.
            RecordingComplete = true;
            if (recordingTimedOut) {
                RecordingTimedOut?.Invoke(this, GeneratedNote);
            }
            else {
                RecordingSaved?.Invoke(this, GeneratedNote);
            }

            // The service ends itself after each completed save, whether it timed out or was
            // requested.
            StopSelf();
        }

        #endregion

        #region Notification Handling

        private void HideRecordingNotification() {
        }

        private void ShowRecordingNotification() {
        }

        #endregion
    }
}
