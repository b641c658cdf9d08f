// Stand-in for the Android platform (Mono.Android) for running on desktop .NET: Android.Graphics. Colours compute;
// bitmaps, canvases and drawables keep their sizes and settings; nothing is drawn.
using System;
using System.Globalization;
using System.IO;
using Android.Runtime;

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;
        public Color(int argb) { this.argb = argb; }
        public Color(int r, int g, int b) : this(255, r, g, b) { }
        public Color(int r, int g, int b, int a) { argb = (a & 255) << 24 | (r & 255) << 16 | (g & 255) << 8 | (b & 255); }
        Color(int a, int r, int g, int b, bool _) { argb = (a & 255) << 24 | (r & 255) << 16 | (g & 255) << 8 | (b & 255); }
        public int ToArgb() => argb;
        public static Color Transparent => new Color(0);
        public static Color Black => new Color(unchecked((int)0xFF000000));
        public static Color White => new Color(unchecked((int)0xFFFFFFFF));
        public static Color Argb(int alpha, int red, int green, int blue) => new Color(alpha, red, green, blue, true);
        public static Color Rgb(int red, int green, int blue) => new Color(255, red, green, blue, true);
        public static Color ParseColor(string colorString) => new Color(ResourceStore.ParseColor(colorString));
        public static int GetAlphaComponent(int color) => (color >> 24) & 255;
        public static int GetRedComponent(int color) => (color >> 16) & 255;
        public static int GetGreenComponent(int color) => (color >> 8) & 255;
        public static int GetBlueComponent(int color) => color & 255;
        public static implicit operator int(Color color) => color.argb;
        public override string ToString() => "#" + ((uint)argb).ToString("X8", CultureInfo.InvariantCulture);
    }

    public sealed class Bitmap : Java.Lang.Object
    {
        Bitmap(int width, int height, Config config) { Width = width; Height = height; BitmapConfig = config; }
        public int Width { get; }
        public int Height { get; }
        internal Config BitmapConfig { get; }
        public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height, config);
        /// <summary>
        /// The copy has the size but none of the colours set with SetPixels in this stub, unlike
        /// Android, which copies the pixels.
        /// </summary>
        public Bitmap Copy(Config config, bool isMutable) => new Bitmap(Width, Height, config);
        public void Recycle() { }
        int[] pixels;
        /// <summary>The colour at (x, y); 0 (transparent) where nothing was set.</summary>
        public int GetPixel(int x, int y) => pixels == null ? 0 : pixels[y * Width + x];
        /// <summary>Copies colours from <paramref name="source"/> (rows <paramref name="stride"/> apart) into the rectangle at (x, y).</summary>
        public void SetPixels(int[] source, int offset, int stride, int x, int y, int width, int height)
        {
            if (x < 0 || y < 0 || width < 0 || height < 0 || x + width > Width || y + height > Height) throw new Java.Lang.IllegalArgumentException("x + width must be <= bitmap.width() and y + height must be <= bitmap.height()");
            pixels = pixels ?? new int[Width * Height];
            for (int row = 0; row < height; row++) Array.Copy(source, offset + row * stride, pixels, (y + row) * Width + x, width);
        }

        public sealed class Config : Java.Lang.Object
        {
            Config(string name) { this.name = name; }
            readonly string name;
            public static Config Argb8888 { get; } = new Config("ARGB_8888");
            public override string ToString() => name;
        }
    }

    public class Canvas : Java.Lang.Object
    {
        public Canvas(Bitmap bitmap) { Bitmap = bitmap; }
        internal Bitmap Bitmap { get; }
        /// <summary>
        /// Draws nothing here, so the canvas's bitmap keeps its pixels, unlike Android, which
        /// paints into it.
        /// </summary>
        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint) { }
        public void DrawCircle(float cx, float cy, float radius, Paint paint) { }
        public void DrawColor(Color color, PorterDuff.Mode mode) { }
        public void DrawRoundRect(RectF rect, float rx, float ry, Paint paint) { }
        public void Scale(float sx, float sy) { }
    }

    [Flags] public enum PaintFlags { AntiAlias = 1, FilterBitmap = 2, Dither = 4, UnderlineText = 8, StrikeThruText = 16 }

    public class Paint : Java.Lang.Object
    {
        public Paint() { }
        public Paint(PaintFlags flags) { Flags = flags; }
        public bool AntiAlias { get; set; }
        public Color Color { get; set; }
        public PaintFlags Flags { get; set; }
        public float StrokeWidth { get; set; }
        internal Shader Shader { get; private set; }
        internal Style PaintStyle { get; private set; }
        public Shader SetShader(Shader shader) { Shader = shader; return shader; }
        public void SetStyle(Style style) { PaintStyle = style; }

        public sealed class Style : Java.Lang.Object
        {
            Style() { }
            public static Style Stroke { get; } = new Style();
        }
    }

    public class Shader : Java.Lang.Object
    {
        public sealed class TileMode : Java.Lang.Object
        {
            TileMode() { }
            public static TileMode Clamp { get; } = new TileMode();
        }
    }

    public class BitmapShader : Shader
    {
        public BitmapShader(Bitmap bitmap, Shader.TileMode tileX, Shader.TileMode tileY) { }
    }

    public class PorterDuff : Java.Lang.Object
    {
        public sealed class Mode : Java.Lang.Object
        {
            Mode() { }
            public static Mode DstAtop { get; } = new Mode();
            public static Mode SrcAtop { get; } = new Mode();
        }
    }

    public class Point : Java.Lang.Object
    {
        public Point() { }
        public Point(int x, int y) { X = x; Y = y; }
        public int X { get; set; }
        public int Y { get; set; }
    }

    public class RectF : Java.Lang.Object
    {
        public RectF(float left, float top, float right, float bottom) { }
    }

    public class Typeface : Java.Lang.Object { }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        internal int ResourceId;
        internal string SourceName;
        public static Drawable CreateFromStream(Stream @is, string srcName)
        {
            if (@is == null) return null;
            using (var m = new MemoryStream()) { @is.CopyTo(m); }
            // Any stream gives a drawable here, even one holding no image; Android gives null when
            // it cannot decode the stream.
            return new Drawable { SourceName = srcName };
        }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) { Color = color; }
        public Color Color { get; set; }
    }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Bitmap bitmap) { Bitmap = bitmap; }
        public Bitmap Bitmap { get; }
    }

    public class ShapeDrawable : Drawable
    {
        public ShapeDrawable(Shapes.Shape s) { }
        public Paint Paint { get; } = new Paint();
    }
}

namespace Android.Graphics.Drawables.Shapes
{
    public abstract class Shape : Java.Lang.Object { }
    public class OvalShape : Shape { }
}
