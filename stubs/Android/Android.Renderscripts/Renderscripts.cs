// Stand-in for the Android platform (Mono.Android) for running on desktop .NET: RenderScript accepts calls and does no work.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Renderscripts
{
    public enum AllocationUsage { Script = 1, GraphicsTexture = 2 }
    public sealed class RenderScript : Java.Lang.Object
    {
        public static RenderScript Create(Context context) => new RenderScript();
        public void Destroy() { }
    }
    public sealed class Element : Java.Lang.Object { public static Element U8_4(RenderScript rs) => new Element(); }
    public sealed class Type : Java.Lang.Object { }
    public sealed class Allocation : Java.Lang.Object
    {
        Allocation(Android.Graphics.Bitmap bitmap) { this.bitmap = bitmap; }
        readonly Android.Graphics.Bitmap bitmap;
        public Type Type { get; } = new Type();
        public static Allocation CreateFromBitmap(RenderScript rs, Android.Graphics.Bitmap b, MipmapControl mips, [GeneratedEnum] AllocationUsage usage) => new Allocation(b);
        public static Allocation CreateTyped(RenderScript rs, Type type) => new Allocation(null);
        /// <summary>
        /// The bitmap is left as it was, so a blur through ScriptIntrinsicBlur gives back the
        /// picture unblurred; on Android ForEach and CopyTo write the blurred pixels into it.
        /// </summary>
        public void CopyTo(Android.Graphics.Bitmap b) { }
        public sealed class MipmapControl : Java.Lang.Object { MipmapControl() { } public static MipmapControl MipmapNone { get; } = new MipmapControl(); }
    }
    public sealed class ScriptIntrinsicBlur : Java.Lang.Object
    {
        public static ScriptIntrinsicBlur Create(RenderScript rs, Element e) => new ScriptIntrinsicBlur();
        public void SetInput(Allocation ain) { }
        public void SetRadius(float radius) { }
        public void ForEach(Allocation aout) { }
    }
}
