// Stand-in for the Android platform (Mono.Android) for running on desktop .NET: Calendar and Locale (the device
// locale: the .NET culture that LC_ALL or LANG names, else en_US).
using System;
using System.Globalization;
using Android.Runtime;

namespace Java.Util
{
    [Register("java/util/Calendar", DoNotGenerateAcw = true)]
    public class Calendar : Java.Lang.Object
    {
        public Calendar() { }
        protected Calendar(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public sealed class Locale : Java.Lang.Object
    {
        readonly CultureInfo culture;
        Locale(CultureInfo culture) { this.culture = culture; }
        public static Locale Default => new Locale(CultureInfo.CurrentCulture.Name == "" ? new CultureInfo("en-US") : CultureInfo.CurrentCulture);
        public string ISO3Language => culture.ThreeLetterISOLanguageName;
        public override string ToString() => culture.Name.Replace('-', '_');
    }
}

namespace Java.Util.Concurrent
{
    public enum TimeUnit { Nanoseconds, Microseconds, Milliseconds, Seconds, Minutes, Hours, Days }
}
