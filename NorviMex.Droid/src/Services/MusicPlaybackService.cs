/*
 * Plays one local audio file at a time and reports its state to bound clients. PlayFile checks the
 * file, requests transient exclusive audio focus and prepares a new MediaPlayer asynchronously,
 * and the Prepared callback then starts playback. Focus changes and the becoming-noisy broadcast
 * drive pause, resume, ducking and stop. StopPlayback tears the player down and gives focus back.
 * Every write to currentState raises PlaybackStateChanged, which the bound Controller re-raises,
 * and Manifest snapshots state, path, position and duration.
 */
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Support.V4.App;
using Android.Util;
using NorviMex.Droid.Configuration;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels.Contacts;
using NorviMex.Common.PlatformServices;
using NorviMex.Droid.Utility;
using AndroidUri = Android.Net.Uri;
using CommonUri = System.Uri;
using DotNetBroadcastReceiver = NorviMex.Droid.Utility.DotNetBroadcastReceiver;
using NorviMex.Droid.Activities;
using NorviMex.Droid.Fragments;

namespace NorviMex.Droid.Services {

    [Service]
    public class MusicPlaybackService : Android.App.Service, AudioManager.IOnAudioFocusChangeListener {

        #region Nested type -> PlaybackManifest

        /// <summary>
        /// An immutable snapshot built by Manifest. Position and duration are null unless a player
        /// exists in a state that has them.
        /// </summary>
        public class PlaybackManifest {

            public PlaybackState State { get; private set; }

            public string PathToFile { get; private set; }

            public TimeSpan? PlaybackPosition { get; private set; }

            public TimeSpan? FileDuration { get; private set; }

            public PlaybackManifest(PlaybackState state, string pathToFile = null, TimeSpan? playbackPosition = null, TimeSpan? fileDuration = null) {

                State = state;
                PathToFile = pathToFile;
                PlaybackPosition = playbackPosition;
                FileDuration = fileDuration;
            }
        }

        #endregion

        #region Nested type -> PlaybackState

        public enum PlaybackState {
            Idle = 0,
            Initializing = 1,
            Playing = 2,
            Paused = 3,
            Stopped = 4,
            Failure = 5
        }

        #endregion

        #region Nested type -> Controller

        /// <summary>
        /// The Binder handed to clients by OnBind delegates each call to the service and re-raises
        /// PlaybackStateChanged with the service as sender.
        /// </summary>
        public class Controller : Binder {

            private MusicPlaybackService service;

            public event EventHandler PlaybackStateChanged = delegate { };

            public PlaybackManifest Manifest {
                get {
                    return service.Manifest;
                }
            }

            public Controller(MusicPlaybackService service) {

                if (service == null) {
                    throw new ArgumentNullException("service");
                }

                this.service = service;
                service.PlaybackStateChanged += delegate(object s, EventArgs e) {
                    PlaybackStateChanged(s, e);
                };
            }

            public void PlayFile(string pathToFile) {
                service.PlayFile(pathToFile);
            }

            public void ResumePlayback() {
                service.ResumePlayback();
            }

            public void StopPlayback() {
                service.StopPlayback();
            }

            public void PausePlayback() {
                service.PausePlayback();
            }
        }

        #endregion

        #region Fields

        private Controller controller;
        private MediaPlayer mediaPlayer;
        private AudioManager audioManager;
        private PlaybackState _currentState;
        private DotNetBroadcastReceiver audioNoisyReceiver;
        /// <summary>
        /// Holds the path of the last file passed to PlayFile. It is kept after stop, completion
        /// and focus denial, so Manifest still reports it.
        /// </summary>
        private string currentFilePath;

        #endregion Fields

        #region Events

        public event EventHandler PlaybackStateChanged;

        #endregion Events

        #region Properties

        /// <summary>
        /// Position and duration are read only in Playing, Paused or Stopped while a player exists.
        /// After StopPlayback the player is null, so both are null. After natural completion the
        /// player is kept, so a 180000 ms duration still becomes a 3-minute TimeSpan. A duration of
        /// -1 means the player cannot tell, and the value is left null.
        /// </summary>
        public PlaybackManifest Manifest {
            get {

                TimeSpan? playbackPosition = null;
                TimeSpan? fileDuration = null;

                if (mediaPlayer != null) {
                    if (currentState == PlaybackState.Playing || currentState == PlaybackState.Paused || currentState == PlaybackState.Stopped) {

                        int duration = mediaPlayer.Duration;
                        if (duration != -1) {
                            fileDuration = TimeSpan.FromMilliseconds(duration);
                        }

                        playbackPosition = TimeSpan.FromMilliseconds(mediaPlayer.CurrentPosition);
                    }
                }

                var manifest = new PlaybackManifest(currentState, currentFilePath, playbackPosition, fileDuration);
                return manifest;
            }
        }

        /// <summary>
        /// Every assignment raises PlaybackStateChanged with null args, even when the value is
        /// unchanged.
        /// </summary>
        private PlaybackState currentState {
            get {
                return _currentState;
            }
            set {
                _currentState = value;
                PlaybackStateChanged?.Invoke(this, null);
            }
        }

        #endregion Properties

        #region Android.App.Service implementation

        public override void OnCreate() {

            base.OnCreate();

            //define controller
            controller = new Controller(this);
            audioManager = (AudioManager)GetSystemService(AudioService);

            //setup the receiver for audio noise notifications
            var filter = new IntentFilter(AudioManager.ActionAudioBecomingNoisy);
            // Stops playback when the system reports that audio is about to become noisy, for
            // example when headphones are disconnected. The receiver is registered once, in
            // OnCreate.
            audioNoisyReceiver = new DotNetBroadcastReceiver();
            audioNoisyReceiver.BroadcastReceived += OnAudioBecomingNoisy;
            RegisterReceiver(audioNoisyReceiver, filter);
        }

        public override IBinder OnBind(Intent intent) {
            return controller;
        }

        #endregion Android.App.Service

        #region Public API

        public void PlayFile(string pathToFile) {

            // A missing file throws before any state change, so any existing playback is left
            // untouched.
            if (!File.Exists(pathToFile)) {
                throw new InvalidOperationException($"Audio playback failed, the requested file does not exist: '{pathToFile}'");
            }

            //if there's an existing MediaPlayer, stop it an recreate
            if (mediaPlayer != null) {
                // Stopping first releases the old player and its focus, and reports Stopped before
                // the new request is made.
                StopPlayback();
            }

            currentFilePath = pathToFile;

            // Transient exclusive focus asks other audio to go silent rather than duck. If the
            // request is refused, the state becomes Failure and no player is created.
            var focusResult = audioManager.RequestAudioFocus(this, Android.Media.Stream.Music, AudioFocus.GainTransientExclusive);

            if (focusResult != AudioFocusRequest.Granted) {
                currentState = PlaybackState.Failure;
                return;
            }

            mediaPlayer = new MediaPlayer();
            mediaPlayer.SetDataSource(pathToFile);
            // Handlers are attached before PrepareAsync so the Prepared callback cannot be missed,
            // and StopPlayback detaches them.
            mediaPlayer.Prepared += OnMediaPlayerPrepared;
            mediaPlayer.Error += OnMediaPlayerError;
            mediaPlayer.Completion += OnMediaPlayerCompletion;
            mediaPlayer.PrepareAsync();

            currentState = PlaybackState.Initializing;
        }

        /// <summary>
        /// Maps focus events onto the public controls. Regaining focus resumes at full volume, a
        /// transient loss pauses, a permanent loss releases the player, and a duckable loss lowers
        /// the volume to 20% until focus returns.
        /// </summary>
        public void OnAudioFocusChange(AudioFocus focusChange) {

            switch (focusChange) {

                case AudioFocus.Gain:
                    ResumePlayback();
                    break;
                case AudioFocus.LossTransient:
                    PausePlayback();
                    break;
                case AudioFocus.Loss:
                    StopPlayback();
                    break;
                case AudioFocus.LossTransientCanDuck:
                    if (mediaPlayer != null) {
                        mediaPlayer.SetVolume(0.2f, 0.2f);
                    }
                    break;
                default:
                    break;
            }
        }

        private void OnAudioBecomingNoisy(object sender, Intent e) {

            // Stops rather than pauses, and only when audio is actually playing, so a paused
            // player is left as it is.
            if (mediaPlayer != null && mediaPlayer.IsPlaying) {
                StopPlayback();
            }
        }

        /// <summary>
        /// Start is skipped when already playing, and the volume is reset to full to undo any
        /// ducking.
        /// </summary>
        public void ResumePlayback() {

            if (mediaPlayer == null) {
                return;
            }

            if (!mediaPlayer.IsPlaying) {
                mediaPlayer.Start();
            }

            mediaPlayer.SetVolume(1.0f, 1.0f);
            currentState = PlaybackState.Playing;
        }

        public void StopPlayback() {

            if (mediaPlayer == null) {
                return;
            }

            // Detaching the handlers first means no Error or Completion callback can reach this
            // service after teardown.
            mediaPlayer.Prepared -= OnMediaPlayerPrepared;
            mediaPlayer.Error -= OnMediaPlayerError;
            mediaPlayer.Completion -= OnMediaPlayerCompletion;
            mediaPlayer.Stop();
            mediaPlayer.Release();
            mediaPlayer.Dispose();
            mediaPlayer = null;
            audioManager.AbandonAudioFocus(this);
            currentState = PlaybackState.Stopped;
        }

        public void PausePlayback() {

            if (mediaPlayer == null) {
                return;
            }

            // Pause is called only while playing. In other cases, such as still preparing, only
            // the reported state becomes Paused.
            if (mediaPlayer.IsPlaying) {
                mediaPlayer.Pause();
            }

            currentState = PlaybackState.Paused;
        }

        #endregion Public API

        #region Actions (MediaPlayer)

        /// <summary>
        /// The player is kept after an error, focus is returned and the state becomes Failure.
        /// </summary>
        private void OnMediaPlayerError(object sender, MediaPlayer.ErrorEventArgs e) {
            audioManager.AbandonAudioFocus(this);
            currentState = PlaybackState.Failure;
        }

        private void OnMediaPlayerPrepared(object sender, EventArgs e) {
            mediaPlayer.Start();
            currentState = PlaybackState.Playing;

        }

        /// <summary>
        /// On a natural end the player is kept, so Manifest can still report position and duration,
        /// and focus is given back.
        /// </summary>
        private void OnMediaPlayerCompletion(object sender, EventArgs e) {
            audioManager.AbandonAudioFocus(this);
            currentState = PlaybackState.Stopped;
        }

        #endregion Actions
    }
}
