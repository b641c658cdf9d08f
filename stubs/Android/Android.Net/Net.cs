// Stand-in for the Android platform (Mono.Android) for running on desktop .NET: connectivity (always connected) and Uri.
using System;
using Android.OS;

namespace Android.Net
{
    public class ConnectivityManager : Java.Lang.Object
    {
        /// <summary>
        /// This is never null here; on Android the property is null when no network is active.
        /// </summary>
        public NetworkInfo ActiveNetworkInfo { get; } = new NetworkInfo();
    }

    public class NetworkInfo : Java.Lang.Object
    {
        public bool IsAvailable => true;
        public bool IsConnectedOrConnecting => true;
    }

    public abstract class Uri : Java.Lang.Object, IParcelable
    {
        sealed class Parsed : Uri
        {
            readonly string text;
            internal Parsed(string text) { this.text = text; }
            public override string ToString() => text;
        }
        public static Uri Parse(string uriString) => new Parsed(uriString);
        public static string Encode(string s) => System.Uri.EscapeDataString(s);
        public string Scheme { get { var s = ToString(); var i = s.IndexOf(':'); return i > 0 ? s.Substring(0, i) : null; } }
        public string Path => System.Uri.TryCreate(ToString(), UriKind.Absolute, out var u) ? System.Uri.UnescapeDataString(u.AbsolutePath) : ToString();
        public override bool Equals(object o) => o is Uri u && u.ToString() == ToString();
        public override int GetHashCode() => ToString().GetHashCode();
        public int DescribeContents() => 0;
        public void WriteToParcel(Parcel dest, ParcelableWriteFlags flags) => dest.WriteString(ToString());
    }
}
