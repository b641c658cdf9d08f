// Stand-in for the Android platform (Mono.Android) for running on desktop .NET: a WebView that keeps what it was asked to load.
using System;
using Android.Content;

namespace Android.Webkit
{
    public class WebSettings : Java.Lang.Object
    {
        public string DefaultTextEncodingName { get; set; }
    }

    public class WebView : Android.Widget.AbsoluteLayout
    {
        public WebView(Context context) : base(context) { }
        public WebView(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
        public WebSettings Settings { get; } = new WebSettings();
        internal string Url { get; private set; }
        internal string Data { get; private set; }
        public void LoadUrl(string url) { Url = url; }
        public void LoadData(string data, string mimeType, string encoding) { Data = data; }
    }
}
