// Stand-in for Square.Picasso (the Xamarin binding of Picasso) for running on desktop .NET. Nothing is downloaded:
// Into records the requested source on the target view (PicassoStandIn.SourceOf reads it), runs the transformations
// on a blank bitmap of the requested size and shows it; a file:// source that does not exist fails to the Error image.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Square.Picasso
{
    /// <summary>The image loader; one per process, as Picasso.With gives.</summary>
    public class Picasso : Java.Lang.Object
    {
        static Picasso instance;
        internal readonly Context Context;
        Picasso(Context context) { Context = context; }

        /// <summary>The process-wide loader.</summary>
        public static Picasso With(Context context)
        {
            if (context == null) throw new Java.Lang.IllegalArgumentException("Context must not be null.");
            return instance ?? (instance = new Picasso(context.ApplicationContext ?? context));
        }

        /// <summary>A request for a URL or file path; null asks for no image (only the placeholder is shown).</summary>
        public RequestCreator Load(string path)
        {
            if (path != null && path.Trim().Length == 0) throw new Java.Lang.IllegalArgumentException("Path must not be empty.");
            return new RequestCreator(this, path, 0);
        }

        /// <summary>A request for a drawable resource.</summary>
        public RequestCreator Load(int resourceId)
        {
            if (resourceId == 0) throw new Java.Lang.IllegalArgumentException("Resource ID must not be zero.");
            return new RequestCreator(this, null, resourceId);
        }

        /// <summary>Where a delivered bitmap came from.</summary>
        public enum LoadedFrom { Memory, Disk, Network }
    }

    /// <summary>Receives the bitmap of a request.</summary>
    public interface ITarget : IJavaObject
    {
        void OnBitmapFailed(Drawable errorDrawable);
        void OnBitmapLoaded(Bitmap bitmap, Picasso.LoadedFrom from);
        void OnPrepareLoad(Drawable placeHolderDrawable);
    }

    /// <summary>Changes a loaded bitmap before it is shown.</summary>
    public interface ITransformation : IJavaObject
    {
        string Key { get; }
        Bitmap Transform(Bitmap source);
    }

    /// <summary>One image request, built fluently and run by Into or Fetch.</summary>
    public class RequestCreator : Java.Lang.Object
    {
        readonly Picasso picasso;
        readonly string path;
        readonly int resourceId;
        readonly List<ITransformation> transformations = new List<ITransformation>();
        int placeholderId, errorId, width, height;
        bool fit;

        internal RequestCreator(Picasso picasso, string path, int resourceId) { this.picasso = picasso; this.path = path; this.resourceId = resourceId; }

        public RequestCreator Placeholder(int placeholderResId) { placeholderId = placeholderResId; return this; }
        public RequestCreator Error(int errorResId) { errorId = errorResId; return this; }
        public RequestCreator Fit() { fit = true; return this; }
        public RequestCreator CenterCrop() => this;
        public RequestCreator Resize(int targetWidth, int targetHeight)
        {
            if (targetWidth < 0 || targetHeight < 0) throw new Java.Lang.IllegalArgumentException("Width and height must be positive number.");
            width = targetWidth;
            height = targetHeight;
            return this;
        }
        public RequestCreator Transform(ITransformation transformation)
        {
            if (transformation == null) throw new Java.Lang.IllegalArgumentException("Transformation must not be null.");
            transformations.Add(transformation);
            return this;
        }

        /// <summary>Nothing is cached ahead here.</summary>
        public void Fetch() { }

        public void Into(ImageView target)
        {
            if (target == null) throw new Java.Lang.IllegalArgumentException("Target must not be null.");
            PicassoStandIn.Record(target, Source);
            if (placeholderId != 0) target.SetImageResource(placeholderId);
            if (Source == null) return;
            if (!Exists) { if (errorId != 0) target.SetImageResource(errorId); return; }
            if (resourceId != 0 && transformations.Count == 0) target.SetImageResource(resourceId);
            else target.SetImageBitmap(Decode(fit ? target.Width : 0, fit ? target.Height : 0));
        }

        public void Into(ITarget target)
        {
            if (target == null) throw new Java.Lang.IllegalArgumentException("Target must not be null.");
            if (target is View view) PicassoStandIn.Record(view, Source);
            target.OnPrepareLoad(placeholderId == 0 ? null : Res(placeholderId));
            if (Source == null) return;
            if (!Exists) { target.OnBitmapFailed(errorId == 0 ? null : Res(errorId)); return; }
            target.OnBitmapLoaded(Decode(0, 0), path != null && path.StartsWith("http", StringComparison.OrdinalIgnoreCase) ? Picasso.LoadedFrom.Network : Picasso.LoadedFrom.Disk);
        }

        string Source => resourceId != 0 ? "android.resource://" + picasso.Context.PackageName + "/" + resourceId : path;

        bool Exists => path == null || !path.StartsWith("file:", StringComparison.OrdinalIgnoreCase) ||
            (Uri.TryCreate(path, UriKind.Absolute, out var uri) && File.Exists(uri.LocalPath));

        Drawable Res(int id) => Android.Support.V4.Content.ContextCompat.GetDrawable(picasso.Context, id);

        /// <summary>A blank bitmap of the requested size (or the fitted view's), through the transformations in order.</summary>
        Bitmap Decode(int fitWidth, int fitHeight)
        {
            var w = width > 0 ? width : fitWidth > 0 ? fitWidth : 1;
            var h = height > 0 ? height : fitHeight > 0 ? fitHeight : 1;
            var bitmap = Bitmap.CreateBitmap(w, h, Bitmap.Config.Argb8888);
            foreach (var t in transformations)
            {
                bitmap = t.Transform(bitmap);
                if (bitmap == null) throw new Java.Lang.IllegalStateException("Transformation " + t.Key + " returned null after 0 previous transformation(s).");
            }
            return bitmap;
        }
    }

    /// <summary>Not Picasso API: lets a host program read what was loaded into a view.</summary>
    public static class PicassoStandIn
    {
        static readonly ConditionalWeakTable<View, string> sources = new ConditionalWeakTable<View, string>();
        internal static void Record(View view, string source) { sources.AddOrUpdate(view, source); }

        /// <summary>The source (URL, file URL or android.resource URI) last requested into the view, or null.</summary>
        public static string SourceOf(View view) => view != null && sources.TryGetValue(view, out var s) ? s : null;
    }
}
