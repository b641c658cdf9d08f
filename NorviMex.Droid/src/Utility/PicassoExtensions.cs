/*
 * Fluent extensions on Picasso's RequestCreator that add transformations and load an image into a
 * view's background. The transformations are round crop, round crop with border, color overlay and
 * blur. Each transform method returns the request, so calls chain before the final Into. The round
 * variants take the image size from a dimension resource id. That size is scaled by
 * TypedValue.ApplyDimension with the display metrics and truncated to int.
 */
using Square.Picasso;
using System;
using Android.Graphics;
using NorviMex.Droid.Utility.PicassoTransformations;
using Android.Content;
using Android.Widget;
using NorviMex.Droid.Utility;
using Android.Util;
using Android.Graphics.Drawables;
using Android.Views;
using Object = Java.Lang.Object;
using ITransformation = Square.Picasso.ITransformation;

namespace NorviMex.Droid.Utility
{
    public static class PicassoExtensions
    {
        public static RequestCreator RoundImage(this RequestCreator request, int imageSizeDimenId,
            Context caller, int marginInPixels = 0)
        {
            // The resource value feeds ApplyDimension as a dip value below; the margin is passed
            // on unchanged in pixels.
            var imageSize = caller.Resources.GetDimension(imageSizeDimenId);

            var roundTransformation = new RoundImageTransformation((int)TypedValue.ApplyDimension(ComplexUnitType.Dip, imageSize,
                caller.Resources.DisplayMetrics), marginInPixels);

            request.Transform(roundTransformation);
            return request;
        }

        public static RequestCreator LayerColor(this RequestCreator request,
            int layerColor, bool layoutAbove)
        {
            // The color and the layoutAbove flag go to ColorLayerTransformation as given.
            return request.Transform(new ColorLayerTransformation(layerColor, layoutAbove));
        }

        public static RequestCreator RoundImageWithBorder(this RequestCreator request, int imageSizeDimenId,
            Context caller, int borderWidthInPixels, int borderColor, int marginInPixels = 0)
        {
            var imageSize = caller.Resources.GetDimension(imageSizeDimenId);

            var roundBorderedTransformation = new RoundImageWithBorderTransformation((int)TypedValue.ApplyDimension(ComplexUnitType.Dip, imageSize,
                caller.Resources.DisplayMetrics), marginInPixels, borderWidthInPixels, borderColor);

            request.Transform(roundBorderedTransformation);
            return request;
        }

        /// <summary>
        /// The default radius is MaxBlurRadius, 25, the strongest blur.
        /// </summary>
        public static RequestCreator BlurImage(this RequestCreator request, Context context, int blurRadius = BlurTransformation.MaxBlurRadius)
        {
            var transformation = new BlurTransformation(context, blurRadius);
            return request.Transform(transformation);
        }

        public static void IntoBackgroundOf(this RequestCreator request, View targetView)
        {
            if (targetView == null)
            {
                throw new ArgumentNullException(nameof(targetView));
            }

            // Loads through a target that applies the image as the view's background instead of an
            // ImageView source.
            var backgroundTarget = new ViewBackgroundTarget(targetView);
            request.Into(backgroundTarget);
        }
    }
}
