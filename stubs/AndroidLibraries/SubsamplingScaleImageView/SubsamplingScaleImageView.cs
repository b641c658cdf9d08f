// Stand-in for DaveMorrissey.Labs.SubscaleView (the Xamarin binding of subsampling-scale-image-view) for running on
// desktop .NET: the view keeps the image source it is given; nothing is decoded or drawn.
using Android.Content;
using Android.Util;
using Android.Views;

namespace DaveMorrissey.Labs.SubscaleView
{
    /// <summary>Where an image comes from.</summary>
    public sealed class ImageSource : Java.Lang.Object
    {
        ImageSource(Android.Net.Uri uri) { Uri = uri; }
        internal Android.Net.Uri Uri { get; }

        public static ImageSource InvokeUri(Android.Net.Uri uri)
        {
            if (uri == null) throw new Java.Lang.IllegalArgumentException("Uri must not be null");
            return new ImageSource(uri);
        }
    }

    /// <summary>A zoomable view of a large image.</summary>
    public class SubsamplingScaleImageView : View
    {
        public SubsamplingScaleImageView(Context context) : base(context) { }
        public SubsamplingScaleImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        internal ImageSource Image { get; private set; }

        public void SetImage(ImageSource imageSource)
        {
            Image = imageSource ?? throw new Java.Lang.IllegalArgumentException("imageSource must not be null");
        }
    }
}
