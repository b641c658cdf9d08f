// Stand-in for the Android platform (Mono.Android) for running on desktop .NET: a silent media player, a recorder that writes an empty file, audio focus always granted.
using System;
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
        public AudioFocusRequest RequestAudioFocus(IOnAudioFocusChangeListener l, Stream streamType, AudioFocus durationHint) => AudioFocusRequest.Granted;
        public interface IOnAudioFocusChangeListener : IJavaObject { void OnAudioFocusChange([GeneratedEnum] AudioFocus focusChange); }
    }

    /// <summary>A player without sound: it prepares at once and plays for no time.</summary>
    public class MediaPlayer : Java.Lang.Object
    {
        public int CurrentPosition { get; private set; }
        public int Duration { get; private set; }
        public bool IsPlaying { get; private set; }
        string source;
        public event EventHandler Completion, Prepared;
        public event EventHandler<ErrorEventArgs> Error;
        public void SetDataSource(string path) { source = path; }
        public void PrepareAsync() => MainLoop.Post(() => { if (source != null) Prepared?.Invoke(this, EventArgs.Empty); else Error?.Invoke(this, new ErrorEventArgs(true)); });
        public void Start() { IsPlaying = true; MainLoop.Post(() => { if (!IsPlaying) return; IsPlaying = false; CurrentPosition = Duration; Completion?.Invoke(this, EventArgs.Empty); }); }
        public void Pause() { IsPlaying = false; }
        public void Stop() { IsPlaying = false; CurrentPosition = 0; }
        public void Release() { IsPlaying = false; source = null; }
        public void SetVolume(float leftVolume, float rightVolume) { }

        public class ErrorEventArgs : EventArgs
        {
            public ErrorEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }
    }

    /// <summary>A recorder that writes an empty file.</summary>
    public class MediaRecorder : Java.Lang.Object
    {
        string output;
        public void SetAudioSource(AudioSource source) { }
        public void SetOutputFormat(OutputFormat format) { }
        public void SetAudioEncoder(AudioEncoder encoder) { }
        public void SetOutputFile(string path) { output = path; }
        public void Prepare() { if (output == null) throw new Java.Lang.IllegalStateException("No output file"); }
        public void Start() { System.IO.File.WriteAllBytes(output, new byte[0]); }
        public void Stop() { }
        public void Release() { }
    }

    public class MediaMetadataRetriever : Java.Lang.Object
    {
        string source;
        public void SetDataSource(string path) { source = path; }
        public string ExtractMetadata(MetadataKey keyCode) => keyCode == MetadataKey.Duration && source != null ? "0" : null;
    }

    public sealed class RingtoneManager : Java.Lang.Object
    {
        public static Android.Net.Uri GetDefaultUri(RingtoneType type) => Android.Net.Uri.Parse("content://settings/system/notification_sound");
    }
}
