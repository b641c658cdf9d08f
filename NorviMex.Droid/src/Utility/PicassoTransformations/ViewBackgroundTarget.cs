/*
 * A Picasso target that shows the placeholder, the loaded image or the error drawable as a view's
 * background.
 */
using System;

using Android.Graphics.Drawables;
using Android.Views;
using Java.Lang;
using Square.Picasso;

using AndroidBitmap = Android.Graphics.Bitmap;

namespace NorviMex.Droid.Utility.PicassoTransformations {

    /// <summary>
    /// Sets the background of a view to a Picasso loaded image.
    /// </summary>
    internal class ViewBackgroundTarget : Java.Lang.Object, ITarget {

        private View targetView;

        /// <summary>
        /// Picasso holds targets weakly, so the caller must keep this instance referenced until the
        /// load finishes.
        /// </summary>
        public ViewBackgroundTarget(View targetView) {
            if (targetView == null) {
                throw new ArgumentNullException("targetView");
            }
            this.targetView = targetView;
        }

        #region ITarget implementation

        /// <summary>
        /// If no error drawable was given, null clears the background.
        /// </summary>
        public void OnBitmapFailed(Drawable errorDrawable) {
            targetView.Background = errorDrawable;
        }

        public void OnBitmapLoaded(AndroidBitmap loadedBitmap, Picasso.LoadedFrom source) {
            var drawable = new BitmapDrawable(loadedBitmap);
            targetView.Background = drawable;
        }

        public void OnPrepareLoad(Drawable placeholderDrawable) {
            targetView.Background = placeholderDrawable;
        }

        #endregion
    }
}
