// Stand-in for the Android platform (Mono.Android) for running on desktop .NET: a WebView that keeps what it was asked to load
// and shows the page's text (an asset page by file:///android_asset/ address, or given HTML) as a child text view.
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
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
        const string AssetPrefix = "file:///android_asset/";
        Android.Widget.TextView page;
        public void LoadUrl(string url)
        {
            Url = url;
            if (!url.StartsWith(AssetPrefix)) return;
            using (var reader = new StreamReader(Android.Content.Res.AssetManager.Instance.Open(url.Substring(AssetPrefix.Length)))) Show(reader.ReadToEnd());
        }
        public void LoadData(string data, string mimeType, string encoding) { Data = data; Show(data); }

        /// <summary>The text of the page, without tags, head, styles and scripts, in one child text view.</summary>
        void Show(string html)
        {
            var text = Regex.Replace(html, @"<(head|style|script)\b.*?</\1>|<[^>]*>", " ", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            if (page == null) AddView(page = new Android.Widget.TextView(Context));
            page.Text = Regex.Replace(WebUtility.HtmlDecode(text), @"\s+", " ").Trim();
        }
    }
}
