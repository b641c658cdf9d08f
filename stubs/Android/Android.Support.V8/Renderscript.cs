// Stand-in for the Android support library v8 (RenderScript) for running on desktop .NET: accepts calls and does no work.
using Android.Content;

namespace Android.Support.V8.Renderscript
{
    public sealed class RenderScript : Java.Lang.Object
    {
        public static RenderScript Create(Context context) => new RenderScript();
        public void Destroy() { }
    }
    public sealed class Element : Java.Lang.Object { public static Element U8_4(RenderScript rs) => new Element(); }
    public sealed class Type : Java.Lang.Object { }
    public sealed class Allocation : Java.Lang.Object
    {
        public const int UsageScript = 1;
        public Type Type { get; } = new Type();
        public static Allocation CreateFromBitmap(RenderScript rs, Android.Graphics.Bitmap b, MipmapControl mips, int usage) => new Allocation();
        public static Allocation CreateTyped(RenderScript rs, Type type) => new Allocation();
        public void CopyTo(Android.Graphics.Bitmap b) { }
        public sealed class MipmapControl : Java.Lang.Object { MipmapControl() { } public static MipmapControl MipmapNone { get; } = new MipmapControl(); }
    }
    /// <summary>
    /// SetInput, SetRadius, ForEach and CopyTo do nothing here, so a blur leaves the output bitmap
    /// unchanged, unlike RenderScript.
    /// </summary>
    public sealed class ScriptIntrinsicBlur : Java.Lang.Object
    {
        public static ScriptIntrinsicBlur Create(RenderScript rs, Element e) => new ScriptIntrinsicBlur();
        public void SetInput(Allocation ain) { }
        public void SetRadius(float radius) { }
        public void ForEach(Allocation aout) { }
    }
}
