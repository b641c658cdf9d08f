// Stand-in for ZXing.Net.Mobile (ZXing.Mobile for Xamarin.Android) for running on desktop .NET: BarcodeWriter
// encodes with the served ZXing.Net and renders the matrix into a Bitmap's pixels (black modules on white); the
// scanner's camera is an image file that the host names, decoded with ZXing.Net; the resource ids the app's designer
// assigns.
using System.IO;
using Android.Graphics;
using ZXing.Common;
using ZXing.Rendering;

namespace ZXing.Mobile
{
    /// <summary>Writes a barcode as an Android bitmap.</summary>
    public class BarcodeWriter : BarcodeWriter<Bitmap>
    {
        public BarcodeWriter() { Renderer = new BitmapRenderer(); }
    }

    sealed class BitmapRenderer : IBarcodeRenderer<Bitmap>
    {
        public Bitmap Render(BitMatrix matrix, BarcodeFormat format, string content) => Render(matrix, format, content, null);

        public Bitmap Render(BitMatrix matrix, BarcodeFormat format, string content, EncodingOptions options)
        {
            int w = matrix.Width, h = matrix.Height;
            var pixels = new int[w * h];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    pixels[y * w + x] = matrix[x, y] ? Color.Black : Color.White;
            var bitmap = Bitmap.CreateBitmap(w, h, Bitmap.Config.Argb8888);
            bitmap.SetPixels(pixels, 0, w, 0, 0, w, h);
            return bitmap;
        }
    }

    /// <summary>The scanner's camera, for the host: it sees the image in a file. Not ZXing.Mobile API.</summary>
    public static class ScannerStandIn
    {
        /// <summary>The text of the barcode in the image file (PNG, JPEG, BMP, ...); null when none is found.</summary>
        public static string Decode(string imageFile)
        {
            StbImageSharp.ImageResult image;
            using (var stream = File.OpenRead(imageFile)) image = StbImageSharp.ImageResult.FromStream(stream, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
            var source = new RGBLuminanceSource(image.Data, image.Width, image.Height, RGBLuminanceSource.BitmapFormat.RGBA32);
            return new BarcodeReaderGeneric().Decode(source)?.Text;
        }
    }

    public static class Resource
    {
        public static class Id { public static int contentFrame; }
        public static class Layout { public static int zxingscanneractivitylayout, zxingscannerfragmentlayout; }
    }
}
