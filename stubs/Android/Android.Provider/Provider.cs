// Stand-in for the Android platform (Mono.Android) for running on desktop .NET: MediaStore names and Settings.Secure.
using System;
using Android.Content;

namespace Android.Provider
{
    public static class MediaStore
    {
        public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
        public const string ExtraOutput = "output";
    }

    public static class Settings
    {
        public static class Secure
        {
            public const string AndroidId = "android_id";
            public static string GetString(ContentResolver resolver, string name) => name == AndroidId ? Environment.MachineName.ToLowerInvariant() : null;
        }
    }
}
