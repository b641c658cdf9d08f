/*
 * Records microphone audio to a file and exposes its progress to bound clients. Binding returns a
 * Controller that forwards calls to the service and re-raises its state-change event, and every
 * write to recordingState raises that event. StartRecording reserves the target file, prepares a
 * MediaRecorder and moves to Recording. StopRecording stops and releases the recorder and then
 * forgets the file path, so Manifest must be read before stopping if the path is needed.
 */
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Util;
using NorviMex.Common;
using NorviMex.Common.DataAccess;
using Uri = Android.Net.Uri;

namespace NorviMex.Droid.Services {

    [Service]
    public class AudioRecordingService : Service {

        #region Nested type -> RecorderManifest

        /// <summary>
        /// An immutable snapshot handed out by Manifest: the setters are private and only the
        /// constructor assigns them.
        /// </summary>
        public class RecorderManifest {

            public RecordingState State { get; private set; }

            public string FilePath { get; private set; }

            public TimeSpan? Length { get; private set; }

            public RecorderManifest(RecordingState state, string filePath, TimeSpan? length) {
                State = state;
                FilePath = filePath;
                Length = length;
            }
        }

        #endregion

        #region Nested type -> RecordingState

        public enum RecordingState {
            Idle = 0,
            Recording = 1,
            Stopped = 2,
            Cancelled = 3,
            Failed = 4
        }

        #endregion

        #region Nested type -> Controller

        /// <summary>
        /// The Binder returned from OnBind gives in-process clients a direct handle to the service,
        /// and each member simply delegates to it.
        /// </summary>
        public class Controller : Binder {

            private AudioRecordingService service;

            #region Events

            public event EventHandler RecorderStateChanged = delegate { };

            #endregion

            public Controller(AudioRecordingService service) {

                if (service == null) {
                    throw new ArgumentNullException("service");
                }

                this.service = service;
                // Re-raises the service's event with its original sender, so subscribers see the
                // service rather than the controller as sender.
                service.RecorderStateChanged += delegate(object s, EventArgs e) {
                    RecorderStateChanged(s, e);
                };
            }

            public RecorderManifest Manifest {
                get {
                    return service.Manifest;
                }
            }

            public bool DeviceCanRecordAudio {
                get {
                    return service.DeviceCanRecordAudio;
                }
            }

            public void StartRecording() {
                service.StartRecording();
            }

            public void StopRecording() {
                service.StopRecording();
            }
        }

        #endregion

        #region Fields

        private RecordingState _recordingState;
        private Controller binder;
        private MediaRecorder mediaRecorder;
        /// <summary>
        /// The start time is set in StartRecording and the end time in StopRecording, and Manifest
        /// subtracts one from the other to get the length.
        /// </summary>
        private DateTime? recordingStartDateTime;
        private DateTime? recordingEndDateTime;

        #endregion Fields

        #region Events

        public event EventHandler RecordingFailed;

        #endregion Events

        #region Android.App.Service implementation

        public bool DeviceCanRecordAudio {
            get {
                return PackageManager.HasSystemFeature(PackageManager.FeatureMicrophone);
            }
        }

        /// <summary>
        /// Length is live while recording and fixed once stopped. For example, a recording started
        /// at 10:00:00 and read at 10:00:45 gives 45 s, and one stopped at 10:01:30 gives 90 s.
        /// Idle, Cancelled and Failed report no length.
        /// </summary>
        public RecorderManifest Manifest {
            get {

                TimeSpan? length = null;
                switch (recordingState) {
                    case RecordingState.Recording:
                        length = DateTime.UtcNow - recordingStartDateTime;
                        break;
                   
                    case RecordingState.Stopped:
                        length = recordingEndDateTime.Value - recordingStartDateTime.Value;
                        break;
                    case RecordingState.Idle:
                        //Nop
                        break;
                }

                var manifest = new RecorderManifest(recordingState, targetFilePath, length);
                return manifest;
            }
        }

        public event EventHandler RecorderStateChanged;
        #endregion

        /// <summary>
        /// Every assignment raises RecorderStateChanged with null event args, even when the value
        /// is unchanged. The setter is private, so only this class changes state.
        /// </summary>
        protected RecordingState recordingState {
            get {
                return _recordingState;
            }
            private set {
                _recordingState = value;
                RecorderStateChanged?.Invoke(this, null);
            }
        }

        /// <summary>
        /// Set by StartRecording and cleared by StopRecording, including after a failed stop, so it
        /// holds a path only from the start of a recording until it stops.
        /// </summary>
        protected string targetFilePath { get; private set; }

        public AudioRecordingService() {
            binder = new Controller(this);
        }

        public override IBinder OnBind(Intent intent) {
            return binder;
        }

        public void StartRecording() {
            // The name uses an hour-minute-second-millisecond pattern, so successive recordings
            // get distinct names.
            StartRecording(Path.Combine(CacheDir.AbsolutePath, DateTime.UtcNow.ToString("yyyyMMdd_HHmmss_fff") + ".mp3"));
        }

        /// <summary>
        /// Preconditions: no recording may be running and the destination must not exist. Otherwise
        /// InvalidOperationException is thrown before any state changes.
        /// </summary>
        public void StartRecording(string targetFilePath) {

            if (recordingState == RecordingState.Recording) {
                throw new InvalidOperationException($"Can't start recording while a recording operation is already running");
            }

            if (File.Exists(targetFilePath)) {
                throw new InvalidOperationException("The recording destination file already exists");
            }

            this.targetFilePath = targetFilePath;

            //Make sure the path exists before activating the recorder
            File.Create(targetFilePath).Dispose();

            // MediaRecorder needs this order before Prepare: audio source first, then output
            // format, then output file and encoder.
            mediaRecorder = new MediaRecorder();
            mediaRecorder.SetAudioSource(AudioSource.Mic);
            mediaRecorder.SetOutputFormat(OutputFormat.ThreeGpp);
            mediaRecorder.SetOutputFile(targetFilePath);
            mediaRecorder.SetAudioEncoder(AudioEncoder.AmrNb);

            // If Prepare fails, the empty placeholder file is removed and the state becomes Failed
            // before the exception is rethrown to the caller.
            try {

                mediaRecorder.Prepare();

            }
            catch (Exception) {

                if (File.Exists(targetFilePath)) {
                    File.Delete(targetFilePath);
                }

                recordingState = RecordingState.Failed;
                throw;
            }

            // The state changes to Recording before Start, so listeners are notified just ahead of
            // capture, and the start time is taken after Start returns.
            recordingState = RecordingState.Recording;

            mediaRecorder.Start();
            recordingStartDateTime = DateTime.UtcNow;
        }

        public void StopRecording() {

            if (mediaRecorder == null) {
                return;
            }

            try {
                // MediaRecorder.Stop throws a RuntimeException when no valid audio was captured,
                // for example when it is called right after Start. In that case the file is
                // deleted and RecordingFailed is raised instead of moving to Stopped.
                mediaRecorder.Stop();
                recordingEndDateTime = DateTime.UtcNow;
                recordingState = RecordingState.Stopped;

            }
            catch (Java.Lang.RuntimeException ex) {

                recordingState = RecordingState.Failed;

                if (File.Exists(targetFilePath)) {
                    File.Delete(targetFilePath);
                    targetFilePath = null;
                }

                RecordingFailed?.Invoke(this, null);
            }

            // The recorder is released whether stopping succeeded or failed, and the next
            // StartRecording builds a fresh one.
            mediaRecorder.Release();
            mediaRecorder.Dispose();
            mediaRecorder = null;

            // After this, Manifest.FilePath is null, so callers that need the file name must read
            // it before stopping.
            targetFilePath = null;
        }
    }
}
