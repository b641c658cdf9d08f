/*
 * Picasso transformation that draws the source into a smaller ARGB_8888 bitmap and blurs that copy
 * in place. The blur uses the RenderScript helper suited to the device's SDK level. The source is
 * then recycled and the copy returned. Key includes radius and downsampling, so Picasso caches
 * blurs with different settings separately.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Java.Security;
using Square.Picasso;
using Object = Java.Lang.Object;
using ITransformation = Square.Picasso.ITransformation;

namespace NorviMex.Droid.Utility.PicassoTransformations
{
    /// <summary>
    /// Picasso transformation that applies a blur effect on the image using RenderScript.
    /// </summary>
    class BlurTransformation : Object, ITransformation
    {
        /// <summary>
        /// 25 is the largest radius ScriptIntrinsicBlur accepts.
        /// </summary>
        public const int MaxBlurRadius = 25;
        /// <summary>
        /// A factor of 1 keeps the original size.
        /// </summary>
        public const int DefaultDownsampling = 1;

        private Context context;
        private int blurRadius;
        private int downSampling;

        public string Key => $"{nameof(BlurTransformation)} - Radius: {blurRadius} - Downsampling: {downSampling}";

        public BlurTransformation(Context context) : this(context, MaxBlurRadius) { }
        public BlurTransformation(Context context, int blurRadius) : this(context, blurRadius, DefaultDownsampling) { }
        public BlurTransformation(Context context, int blurRadius, int downSampling)
        {
            if (context == null)
            {
                throw new ArgumentNullException(nameof(context));
            }

            this.context = context;
            this.blurRadius = blurRadius;
            this.downSampling = downSampling;
        }

        public Bitmap Transform(Bitmap sourceBitmap)
        {
            // Integer division: a 1000x600 source with downSampling 4 gives 250x150; a factor of 0
            // would divide by zero.
            int width = sourceBitmap.Width / downSampling;
            int height = sourceBitmap.Height / downSampling;

            Bitmap destinationBitmap = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);

            Canvas canvas = new Canvas(destinationBitmap);
            // Scaling the canvas by 1/downSampling lets the full-size source, drawn at 0,0, fill
            // the smaller bitmap exactly.
            canvas.Scale(1 / (float) downSampling, 1 / (float) downSampling);

            Paint paint = new Paint();
            // Bitmap filtering smooths the image while it is scaled down.
            paint.Flags |= PaintFlags.FilterBitmap;
            canvas.DrawBitmap(sourceBitmap, 0, 0, paint);

            // From API 17 the platform RenderScript is used, and the compat helper covers older
            // devices.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.JellyBeanMr1)
            {
                RenderScriptBlurEffect.ApplyBlurEffect(context, destinationBitmap, blurRadius);
            }
            else
            {
                RenderScriptCompatBlurEffect.ApplyBlurEffect(context, destinationBitmap, blurRadius);
            }

            // Free up the memory from the bitmap since with the combination of
            // Picasso + .NET the GC needs a little help (specially if in complex Fragments)
            sourceBitmap.Recycle();

            return destinationBitmap;
        }
    }
}
