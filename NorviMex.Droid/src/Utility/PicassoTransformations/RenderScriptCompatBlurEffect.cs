/*
 * Blurs a bitmap in place with the RenderScript support library's intrinsic blur and returns the
 * same bitmap instance.
 */
using System;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Support.V8.Renderscript;
using Android.Util;
using Android.Widget;
using Square.Picasso;
using Java.Lang;

namespace NorviMex.Droid.Utility.PicassoTransformations {

    internal static class RenderScriptCompatBlurEffect {

        public static Bitmap ApplyBlurEffect(Context context, Bitmap sourceBitmap, int blurRadius) {

            // Rejects API levels below 8 before any RenderScript object is created.
            if ((int)Android.OS.Build.VERSION.SdkInt < 8) {
                throw new InvalidOperationException("This blur implementation is not supported on sdk versions lower than 8");
            }

            RenderScript renderScript = null;
            try {
                renderScript = RenderScript.Create(context);

                // The input wraps the bitmap's pixels, and the output allocation has the same
                // type, so the blurred result can be copied straight back.
                var input = Allocation.CreateFromBitmap(renderScript, sourceBitmap, Allocation.MipmapControl.MipmapNone, Allocation.UsageScript);
                var output = Allocation.CreateTyped(renderScript, input.Type);

                // U8_4 means four 8-bit channels per pixel, which matches ARGB_8888 bitmaps.
                var script = ScriptIntrinsicBlur.Create(renderScript, Element.U8_4(renderScript));
                script.SetInput(input);
                // ScriptIntrinsicBlur accepts radii above 0 and up to 25, and other values make
                // SetRadius throw.
                script.SetRadius(blurRadius);
                script.ForEach(output);
                // This overwrites the caller's bitmap, so the bitmap must be mutable and its
                // original pixels are lost.
                output.CopyTo(sourceBitmap);

            } finally {

                /* We avoid the use of the 'using' pattern here, since
                 * RenderScript compat library does NOT IMPLEMENT IDispoable.
                 * It does, however, provide a Destroy() method. 
                 */

                if (renderScript != null) {
                    renderScript.Destroy();
                }
            }

            return sourceBitmap;
        }
    }
}
