/*
 * Blurs a bitmap in place with the platform ScriptIntrinsicBlur, which needs API 17; calling it on
 * older versions throws. The bitmap is copied into an input allocation and blurred into an output
 * allocation of the same type. The result is copied back over the source bitmap, which is also
 * returned. The RenderScript context is destroyed in finally, even when a step throws.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Renderscripts;
using ScriptIntrinsicBlur = Android.Renderscripts.ScriptIntrinsicBlur;

namespace NorviMex.Droid.Utility.PicassoTransformations
{
    static class RenderScriptBlurEffect
    {
        public static Bitmap ApplyBlurEffect(Context context, Bitmap sourceBitmap, int blurRadius)
        {
            if (Build.VERSION.SdkInt < BuildVersionCodes.JellyBeanMr1)
            {
                throw new InvalidOperationException($"This blur implementation is not supported on sdk versions " +
                    $"lower than {(int)BuildVersionCodes.JellyBeanMr1}");
            }

            RenderScript rs = null;
            try
            {
                rs = RenderScript.Create(context);

                Allocation input = Allocation.CreateFromBitmap(rs, sourceBitmap,
                    Allocation.MipmapControl.MipmapNone, AllocationUsage.Script);

                Allocation output = Allocation.CreateTyped(rs, input.Type);

                // U8_4 matches the four 8-bit channels of an ARGB_8888 bitmap; SetRadius rejects
                // values outside (0, 25].
                ScriptIntrinsicBlur script = ScriptIntrinsicBlur.Create(rs, Element.U8_4(rs));

                script.SetInput(input);
                script.SetRadius(blurRadius);
                script.ForEach(output);
                output.CopyTo(sourceBitmap);
            }
            finally
            {
                if (rs != null)
                {
                    rs.Destroy();
                }
            }

            return sourceBitmap;
        }
    }
}
