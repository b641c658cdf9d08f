/*
 * A Picasso transformation that draws an image into a same-sized transparent bitmap through a
 * rounded rectangle inset by a margin, so the corners and the margin become transparent.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Square.Picasso;

namespace NorviMex.Droid.Utility.PicassoTransformations {

    //http://stackoverflow.com/questions/7733516/use-picasso-to-rounded-corners
    public class RoundImageTransformation : Java.Lang.Object, ITransformation {

        #region Fields

        /// <summary>
        /// These fields are protected so that subclasses can reuse them with GenerateImageBounds.
        /// </summary>
        protected int cornerRadius;
        protected int margin;

        #endregion Fields

        #region Constructor

        public RoundImageTransformation(int cornerRadius, int margin) {
            this.cornerRadius = cornerRadius;
            this.margin = margin;
        }

        #endregion Constructor

        #region ITransformation implementation

        public string Key {
            //The Picasso library uses cache keys to determine existing entries.
            //Key is unique per (1) instance of the transformation (2) appropriate parameter values
            get { return $"{nameof(RoundImageTransformation)} - Radius: {cornerRadius} - Margin: {margin}"; }
        }

        public Bitmap Transform(Bitmap sourceBitmap) {

            if (sourceBitmap == null) {
                throw new ArgumentNullException("sourceBitmap");
            }

            // The shader paints the bitmap at its own coordinates, so the margin crops the edges
            // rather than shrinking the picture.
            var shader = new BitmapShader(sourceBitmap, Shader.TileMode.Clamp, Shader.TileMode.Clamp);

            var paint = new Paint();
            paint.AntiAlias = true;
            paint.SetShader(shader);

            var bounds = GenerateImageBounds(sourceBitmap);
            var outputImage = Android.Graphics.Bitmap.CreateBitmap(sourceBitmap.Width, sourceBitmap.Height, Bitmap.Config.Argb8888);
            var canvas = new Canvas(outputImage);
            // For example, a 100x100 source with margin 5 and radius 10 keeps the pixels inside
            // (5,5)-(95,95), with 10-pixel arcs at the corners.
            canvas.DrawRoundRect(bounds, cornerRadius, cornerRadius, paint);

            // Picasso requires the source to be recycled when a different bitmap is returned, and
            // not when the source itself is returned.
            bool imageIsReplicated = (sourceBitmap != outputImage);
            if (imageIsReplicated) {
                sourceBitmap.Recycle();
            }

            return outputImage;
        }

        #endregion

        /// <summary>
        /// The right and bottom edges are the width and height minus the margin, which gives equal
        /// insets on all sides.
        /// </summary>
        protected RectF GenerateImageBounds(Bitmap sourceBitmap) {
            return new RectF(margin, margin, sourceBitmap.Width - margin, sourceBitmap.Height - margin);
        }
    }
}
