// Stand-in for the Android platform (Mono.Android) for running on desktop .NET: a silent media player that plays a file
// for its length, a recorder that writes silence for as long as it records, audio focus always granted.
using System;
using System.Text;
using Android.Runtime;

namespace Android.Media
{
    public enum AudioEncoder { Default = 0, AmrNb = 1, Aac = 3 }
    public enum AudioSource { Default = 0, Mic = 1 }
    public enum OutputFormat { Default = 0, ThreeGpp = 1, Mpeg4 = 2 }
    public enum AudioFocus { Gain = 1, GainTransient = 2, GainTransientMayDuck = 3, GainTransientExclusive = 4, Loss = -1, LossTransient = -2, LossTransientCanDuck = -3 }
    public enum AudioFocusRequest { Failed = 0, Granted = 1 }
    public enum Stream { VoiceCall = 0, Ring = 2, Music = 3, Notification = 5 }
    public enum MetadataKey { Duration = 9, Title = 7 }
    [Flags] public enum RingtoneType { Ringtone = 1, Notification = 2, Alarm = 4 }

    public class AudioManager : Java.Lang.Object
    {
        public const string ActionAudioBecomingNoisy = "android.media.AUDIO_BECOMING_NOISY";
        /// <summary>
        /// Focus is granted at once and the listener is never called, so the app never hears of a
        /// loss; on Android the request can fail and the listener receives the focus changes that
        /// other apps cause.
        /// </summary>
        public AudioFocusRequest RequestAudioFocus(IOnAudioFocusChangeListener l, Stream streamType, AudioFocus durationHint) => AudioFocusRequest.Granted;
        public AudioFocusRequest AbandonAudioFocus(IOnAudioFocusChangeListener l) => AudioFocusRequest.Granted;
        public interface IOnAudioFocusChangeListener : IJavaObject { void OnAudioFocusChange([GeneratedEnum] AudioFocus focusChange); }
    }

    /// <summary>A player without sound: it plays the file for the length the file holds (a WAV, as the recorder writes).</summary>
    public class MediaPlayer : Java.Lang.Object
    {
        public int CurrentPosition => IsPlaying ? Math.Min(Duration, position + (int)(DateTime.UtcNow - startedAt).TotalMilliseconds) : position;
        public int Duration { get; private set; }
        public bool IsPlaying { get; private set; }
        string source;
        int position, run;
        DateTime startedAt;
        public event EventHandler Completion, Prepared;
        public event EventHandler<ErrorEventArgs> Error;
        public void SetDataSource(string path) { source = path; }
        public void PrepareAsync() => MainLoop.Post(() =>
        {
            if (source != null && System.IO.File.Exists(source)) { Duration = MediaRecorder.LengthOf(source); Prepared?.Invoke(this, EventArgs.Empty); }
            else Error?.Invoke(this, new ErrorEventArgs(true));
        });
        public void Start()
        {
            if (IsPlaying) return;
            startedAt = DateTime.UtcNow;
            IsPlaying = true;
            var thisRun = ++run;
            MainLoop.Post(() => { if (!IsPlaying || thisRun != run) return; IsPlaying = false; position = Duration; Completion?.Invoke(this, EventArgs.Empty); }, Duration - position);
        }
        public void Pause() { position = CurrentPosition; IsPlaying = false; }
        public void Stop() { IsPlaying = false; position = 0; }
        public void Release() { IsPlaying = false; source = null; }
        public void SetVolume(float leftVolume, float rightVolume) { }

        public class ErrorEventArgs : EventArgs
        {
            public ErrorEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }
    }

    /// <summary>A recorder with a silent microphone: into the file the app names it writes a WAV (8 kHz, 16-bit mono) of
    /// silence as long as the recording ran, whatever format the app asks for.</summary>
    public class MediaRecorder : Java.Lang.Object
    {
        const int BytesPerSecond = 8000 * 2;
        string output;
        System.IO.Stream file;
        DateTime started;
        /// <summary>
        /// These setters and SetOutputFile may come in any order here, but Android requires the
        /// audio source before the output format, and the format before the encoder and the file,
        /// and throws IllegalStateException otherwise.
        /// </summary>
        public void SetAudioSource(AudioSource source) { }
        public void SetOutputFormat(OutputFormat format) { }
        public void SetAudioEncoder(AudioEncoder encoder) { }
        public void SetOutputFile(string path) { output = path; }
        public void Prepare() { if (output == null) throw new Java.Lang.IllegalStateException("No output file"); }
        public void Start() { file = Android.Content.ContentResolver.Create(output); started = DateTime.UtcNow; }
        public void Stop()
        {
            if (file == null) throw new Java.Lang.IllegalStateException("Not recording");
            var length = (int)((DateTime.UtcNow - started).TotalSeconds * BytesPerSecond) & ~1;
            using (var w = new System.IO.BinaryWriter(file))
            {
                w.Write(Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + length); w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(BytesPerSecond / 2); w.Write(BytesPerSecond); w.Write((short)2); w.Write((short)16);
                w.Write(Encoding.ASCII.GetBytes("data")); w.Write(length); w.Write(new byte[length]);
            }
            file = null;
        }
        public void Release() { file?.Dispose(); file = null; }

        /// <summary>The length in milliseconds of a WAV file such as Stop writes; 0 for any other file.</summary>
        internal static int LengthOf(string path)
        {
            var header = new byte[44];
            using (var f = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                if (f.Read(header, 0, 44) < 44 || Encoding.ASCII.GetString(header, 8, 4) != "WAVE") return 0;
            return (int)(BitConverter.ToInt32(header, 40) * 1000L / BitConverter.ToInt32(header, 28));
        }
    }

    public class MediaMetadataRetriever : Java.Lang.Object
    {
        string source;
        public void SetDataSource(string path) { source = path; }
        public string ExtractMetadata(MetadataKey keyCode) => keyCode == MetadataKey.Duration && source != null ? MediaRecorder.LengthOf(source).ToString() : null;
    }

    public sealed class RingtoneManager : Java.Lang.Object
    {
        /// <summary>
        /// Every type gives the notification sound here; Android gives the default ringtone,
        /// notification or alarm sound according to the type.
        /// </summary>
        public static Android.Net.Uri GetDefaultUri(RingtoneType type) => Android.Net.Uri.Parse("content://settings/system/notification_sound");
    }
}
