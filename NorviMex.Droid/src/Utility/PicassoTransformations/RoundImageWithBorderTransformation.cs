/*
 * A Picasso transformation that crops an image to a circle of fixed radius and strokes a border
 * around it. Transform takes a centre from the image size minus the margin and border width. It
 * draws that circle filled with the image, then draws the same circle as an outline in the border
 * colour, and finally recycles the source.
 */
using System;

using Android.Graphics;
using Java.Lang;
using Square.Picasso;

namespace NorviMex.Droid.Utility.PicassoTransformations {

    //http://stackoverflow.com/questions/7733516/use-picasso-to-rounded-corners
    public class RoundImageWithBorderTransformation : Java.Lang.Object, ITransformation {

        #region Fields

        private int cornerRadius;
        private int margin;
        private int borderWidth;
        private int borderColor;

        #endregion Fields

        #region Constructor

        public RoundImageWithBorderTransformation(int cornerRadius, int margin, int borderWidth, int borderColor) {
            this.cornerRadius = cornerRadius;
            this.margin = margin;
            this.borderWidth = borderWidth;
            this.borderColor = borderColor;
        }

        #endregion Constructor

        #region ITransformation implementation

        /// <summary>
        /// The key includes the radius, margin, border width and colour, so two
        /// differently configured instances do not share cached results.
        /// </summary>
        public string Key {
            //The Picasso library uses cache keys to determine existing entries.
            get { return "RoundImageWithBorderTransformation(" + cornerRadius + "," + margin + "," + borderWidth + "," + borderColor + ")"; }
        }

        public Bitmap Transform(Bitmap sourceBitmap) {

            // The centre is half of the size less the margin and border: a 100x100 source with
            // margin 0 and border 4 gives (48,48).
            float outputXCenter = ComputeImageBoundsWidth(sourceBitmap) / 2;
            float outputYCenter = ComputeImageBoundsHeight(sourceBitmap) / 2;

            var imagePaint = new Paint();

            var shader = new BitmapShader(sourceBitmap, Shader.TileMode.Clamp, Shader.TileMode.Clamp);
            imagePaint.AntiAlias = true;
            imagePaint.SetShader(shader);

            var borderPaint = new Paint();
            borderPaint.AntiAlias = true;
            borderPaint.SetStyle(Paint.Style.Stroke);
            borderPaint.StrokeWidth = borderWidth;
            // Only the RGB components are kept, so the border is drawn fully opaque.
            int red = Color.GetRedComponent(borderColor);
            int blue = Color.GetBlueComponent(borderColor);
            int green = Color.GetGreenComponent(borderColor);
            borderPaint.Color = Color.Rgb(red, green, blue);

            var outputImage = Bitmap.CreateBitmap(sourceBitmap.Width, sourceBitmap.Height, Bitmap.Config.Argb8888);
            var canvas = new Canvas(outputImage);
            // The circle's radius is cornerRadius itself and does not depend on the image size.
            canvas.DrawCircle(outputXCenter, outputYCenter, cornerRadius, imagePaint);
            // The stroke is centred on the circle's edge, so half the border width overlaps the
            // image and half lies outside it.
            canvas.DrawCircle(outputXCenter, outputYCenter, cornerRadius, borderPaint);
            // The output is a new bitmap from CreateBitmap, so the source is recycled
            // unconditionally.
            sourceBitmap.Recycle();

            return outputImage;
        }

        #endregion

        #region Utility methods

        protected RectF GenerateImageBounds(Bitmap sourceBitmap) {
            return new RectF(margin, margin, ComputeImageBoundsWidth(sourceBitmap), ComputeImageBoundsHeight(sourceBitmap));
        }

        /// <summary>
        /// Both sizes subtract the margin and the border width once, which moves the centre by half
        /// of that sum.
        /// </summary>
        private float ComputeImageBoundsHeight(Bitmap sourceBitmap) {
            return sourceBitmap.Height - margin - borderWidth;
        }

        private float ComputeImageBoundsWidth(Bitmap sourceBitmap) {
            return sourceBitmap.Width - margin - borderWidth;
        }

        #endregion
    }
}
