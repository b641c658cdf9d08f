// Stand-in for the Android platform (Mono.Android) for running on desktop .NET: Android.OS. Bundles keep their
// values in memory (parcelables by reference, as within one process); Handler and Looper post to the main queue.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

namespace Android.OS
{
    public enum BuildVersionCodes { JellyBean = 16, JellyBeanMr1 = 17, JellyBeanMr2 = 18, Kitkat = 19, Lollipop = 21, LollipopMr1 = 22, M = 23, N = 24, NMr1 = 25, O = 26 }

    public static class Build
    {
        /// <summary>
        /// This is always 25 here, whatever the machine; on Android it is the device's own API
        /// level, so version checks in the app only ever take the branch for 25.
        /// </summary>
        public static class VERSION { public static BuildVersionCodes SdkInt => BuildVersionCodes.NMr1; }
    }

    public class Bundle : Java.Lang.Object, IParcelable
    {
        internal readonly Dictionary<string, object> Map = new Dictionary<string, object>();
        public Bundle() { }
        public Bundle(Bundle bundle) { if (bundle != null) foreach (var kv in bundle.Map) Map[kv.Key] = kv.Value; }

        T Get<T>(string key, T defaultValue) => Map.TryGetValue(key ?? "", out var v) && v is T t ? t : defaultValue;
        public bool ContainsKey(string key) => Map.ContainsKey(key ?? "");
        public ICollection<string> KeySet() => Map.Keys.ToList();
        public Java.Lang.Object Get(string key) => Map.TryGetValue(key ?? "", out var v) ? v as Java.Lang.Object ?? Wrap(v) : null;
        static Java.Lang.Object Wrap(object v) => v switch { null => null, string s => s, int i => i, long l => l, bool b => b, double d => d, _ => new Java.Lang.String(v.ToString()) };

        public bool GetBoolean(string key) => Get(key, false);
        public bool GetBoolean(string key, bool defaultValue) => Get(key, defaultValue);
        public double GetDouble(string key) => Get(key, 0d);
        public double GetDouble(string key, double defaultValue) => Get(key, defaultValue);
        public int GetInt(string key) => Get(key, 0);
        public int GetInt(string key, int defaultValue) => Get(key, defaultValue);
        public long GetLong(string key) => Get(key, 0L);
        public long GetLong(string key, long defaultValue) => Get(key, defaultValue);
        public long[] GetLongArray(string key) => Get<long[]>(key, null);
        public string GetString(string key) => Get<string>(key, null);
        public string GetString(string key, string defaultValue) => Get(key, defaultValue);
        public Java.Lang.Object GetParcelable(string key) => Get<Java.Lang.Object>(key, null);

        public void PutBoolean(string key, bool value) => Map[key] = value;
        public void PutDouble(string key, double value) => Map[key] = value;
        public void PutInt(string key, int value) => Map[key] = value;
        public void PutLong(string key, long value) => Map[key] = value;
        public void PutLongArray(string key, long[] value) => Map[key] = value;
        public void PutString(string key, string value) => Map[key] = value;
        public void PutParcelable(string key, IParcelable value) => Map[key] = value;

        public int DescribeContents() => 0;
        public void WriteToParcel(Parcel dest, ParcelableWriteFlags flags) => dest.Write(new Bundle(this));
    }

    public interface IParcelable : IJavaObject
    {
        int DescribeContents();
        void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags);
    }

    public interface IParcelableCreator : IJavaObject
    {
        Java.Lang.Object CreateFromParcel(Parcel source);
        Java.Lang.Object[] NewArray(int size);
    }

    [Flags] public enum ParcelableWriteFlags { None = 0, ReturnValue = 1 }

    /// <summary>A parcel holds the written values in order and reads them back in the same order.</summary>
    public sealed class Parcel : Java.Lang.Object
    {
        readonly List<object> items = new List<object>();
        int position;
        internal void Write(object value) => items.Add(value);
        T Read<T>() => position < items.Count && items[position++] is T t ? t : default(T);

        public void WriteDouble(double value) => Write(value);
        public void WriteInt(int value) => Write(value);
        public void WriteLong(long value) => Write(value);
        public void WriteString(string value) => Write(value);
        public void WriteLongArray(long[] value) => Write(value?.ToArray());
        public void WriteParcelable(IParcelable value, [GeneratedEnum] ParcelableWriteFlags flags) => Write(value);
        public void WriteParcelableArray(IParcelable[] value, [GeneratedEnum] ParcelableWriteFlags flags) => Write(value?.ToArray());
        public double ReadDouble() => Read<double>();
        public int ReadInt() => Read<int>();
        public long ReadLong() => Read<long>();
        public string ReadString() => Read<string>();
        public void ReadLongArray(long[] value) { var a = Read<long[]>(); if (a != null && value != null) Array.Copy(a, value, Math.Min(a.Length, value.Length)); }
        public Java.Lang.Object ReadParcelable(Java.Lang.ClassLoader loader) => Read<IParcelable>() as Java.Lang.Object;
        public IParcelable[] ReadParcelableArray(Java.Lang.ClassLoader loader) => Read<IParcelable[]>();
    }

    public interface IBinder : IJavaObject { }

    public class Binder : Java.Lang.Object, IBinder
    {
        public Binder() { }
        protected Binder(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public sealed class Looper : Java.Lang.Object
    {
        Looper() { }
        public static Looper MainLooper { get; } = new Looper();
    }

    public class Handler : Java.Lang.Object
    {
        public Handler() { }
        public Handler(Looper looper) { }
        /// <summary>
        /// This always returns true here; on Android Post returns false when the looper is quitting
        /// and the action will not run.
        /// </summary>
        public bool Post(Action action) { MainLoop.Post(action); return true; }
        public bool Post(Java.Lang.IRunnable runnable) => Post(runnable.Run);
        public bool PostDelayed(Action action, long delayMillis) { MainLoop.Post(action, delayMillis); return true; }
        public bool PostDelayed(Java.Lang.IRunnable runnable, long delayMillis) => PostDelayed(runnable.Run, delayMillis);
    }

    public class Vibrator : Java.Lang.Object
    {
        /// <summary>
        /// This does nothing here; on Android it runs the vibration motor for that many
        /// milliseconds, given the vibrate permission.
        /// </summary>
        public void Vibrate(long milliseconds) { }
    }
}
