/*
 * A Picasso transformation that fills a copy of an image with a solid colour, either behind the
 * image or over its visible pixels.
 */
using System;
using Android.Graphics;
using Square.Picasso;

namespace NorviMex.Droid.Utility.PicassoTransformations {
    public class ColorLayerTransformation : Java.Lang.Object, ITransformation {

        #region Fields

        private readonly int layeredColor;
        private readonly bool layoutAbove;

        #endregion

        #region Constructor

        public ColorLayerTransformation(int layeredColor, bool layoutAbove) {
            this.layeredColor = layeredColor;
            this.layoutAbove = layoutAbove;
        }

        #endregion

        #region ITransformation implementation

        /// <summary>
        /// The key holds the colour and whether the colour is laid above the image.
        /// </summary>
        public string Key => $"Color layer: {layeredColor.ToString("x8")}, above: {layoutAbove}";

        /// <summary>
        /// The source is copied to a mutable ARGB_8888 bitmap so the canvas can draw on it. It is
        /// then recycled, as Picasso expects when a new bitmap is returned.
        /// </summary>
        public Bitmap Transform(Bitmap source) {

            // Create output image
            var outputImage = source.Copy(Bitmap.Config.Argb8888, true);
            var canvas = new Canvas(outputImage);

            var redComponent = Color.GetRedComponent(layeredColor);
            var greenComponent = Color.GetGreenComponent(layeredColor);
            var blueComponent = Color.GetBlueComponent(layeredColor);

            // DstAtop keeps the image on top and lets the colour show through its transparent
            // areas, while SrcAtop paints the colour over the image's pixels.
            var porterDuffMode = PorterDuff.Mode.DstAtop;
            if (layoutAbove) {
                porterDuffMode = PorterDuff.Mode.SrcAtop;
            }

            // Alpha is forced to 255, so 0x80FF0000, for example, is drawn as opaque red.
            canvas.DrawColor(Color.Argb(255, redComponent, greenComponent, blueComponent), porterDuffMode);
            source.Recycle();

            return outputImage;
        }

        #endregion

    }
}
