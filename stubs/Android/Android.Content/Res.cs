// Stand-in for the Android platform (Mono.Android) for running on desktop .NET: Android.Content.Res and
// Android.Content.PM. Resources read the values of the app's Resources/values/*.xml by the names behind the ids;
// assets are read from the Assets/ folder beside the app.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Graphics;
using Android.Runtime;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources Instance = new Resources();
        public class Theme : Java.Lang.Object { }
        public class NotFoundException : Java.Lang.RuntimeException { public NotFoundException(string message) : base(message) { } }

        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
        public bool GetBoolean(int id) => bool.Parse(ResourceStore.Value(id, "bool"));
        public Color GetColor(int id) => new Color(ResourceStore.ParseColor(ResourceStore.Value(id, "color")));
        public float GetDimension(int id) => ResourceStore.ParseDimension(ResourceStore.Value(id, "dimen")) * DisplayMetrics.Density;
        public int GetDimensionPixelSize(int id) => (int)Math.Round(GetDimension(id));
        public int GetInteger(int id) => int.Parse(ResourceStore.Value(id, "integer"));
        public int[] GetIntArray(int id) => ResourceStore.Array(id).Select(int.Parse).ToArray();
        public string[] GetStringArray(int id) => ResourceStore.Array(id);
        public string GetString(int id) => ResourceStore.String(id);
        public string GetString(int id, params Java.Lang.Object[] formatArgs) => ResourceStore.Format(ResourceStore.String(id), formatArgs);
        public string GetText(int id) => ResourceStore.String(id);
        public string GetQuantityString(int id, int quantity, params Java.Lang.Object[] formatArgs) => ResourceStore.Format(ResourceStore.Plural(id, quantity), formatArgs);
        /// <summary>
        /// Gives 0 for the android package here, where Android looks up the platform's own
        /// resources by name.
        /// </summary>
        public int GetIdentifier(string name, string defType, string defPackage) => defPackage == "android" ? 0 : ResourceStore.Id(defType, name);
    }

    public sealed class AssetManager : Java.Lang.Object
    {
        internal static readonly AssetManager Instance = new AssetManager();
        public Stream Open(string fileName)
        {
            var path = System.IO.Path.Combine(StandIn.BaseDirectory, "Assets", fileName);
            if (!File.Exists(path)) throw new Java.IO.IOException(fileName);
            return File.OpenRead(path);
        }
    }

    public class ColorStateList : Java.Lang.Object
    {
        ColorStateList(int color) { DefaultColor = color; }
        internal int DefaultColor { get; }
        public static ColorStateList ValueOf(Color color) => new ColorStateList(color.ToArgb());
    }
}

namespace Android.Content.PM
{
    public enum Permission { Denied = -1, Granted = 0 }
    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }
    [Flags] public enum PackageInfoFlags { Activities = 1, Services = 4, MetaData = 128 }

    public class PackageInfo : Java.Lang.Object
    {
        public int VersionCode { get; set; } = 1;
        public string VersionName { get; set; } = "1.0";
        public string PackageName { get; set; }
    }

    public class ResolveInfo : Java.Lang.Object { }

    public class PackageManager : Java.Lang.Object
    {
        internal static readonly PackageManager Instance = new PackageManager();
        public const string FeatureBluetoothLe = "android.hardware.bluetooth_le";
        public const string FeatureMicrophone = "android.hardware.microphone";
        /// <summary>The device has a microphone, a camera and Bluetooth LE.</summary>
        public bool HasSystemFeature(string name) => name == FeatureMicrophone || name == FeatureBluetoothLe || name == "android.hardware.camera";
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            var v = ResourceStore.AppAssembly?.GetName().Version;
            return new PackageInfo { PackageName = packageName, VersionName = v == null ? "1.0" : v.ToString(3), VersionCode = v == null ? 1 : Math.Max(1, v.Build) };
        }
        public IList<ResolveInfo> QueryIntentActivities(Intent intent, int flags) =>
            intent.ResolveActivity(this) != null ? new List<ResolveInfo> { new ResolveInfo() } : new List<ResolveInfo>();
    }
}
