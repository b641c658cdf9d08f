// Stand-in for the Android platform (Mono.Android) for running on desktop .NET: Java.Lang.Object, the managed
// peer of a Java object. A peer gets a fresh handle; GetObject finds the peer of a handle or makes one.
using System;
using System.Collections.Concurrent;
using System.Reflection;
using Android.Runtime;

namespace Java.Lang
{
    public partial class Object : IJavaObject, IDisposable
    {
        static readonly ConcurrentDictionary<IntPtr, WeakReference<Object>> peers = new ConcurrentDictionary<IntPtr, WeakReference<Object>>();
        IntPtr handle;

        public Object() { SetHandle(JNIEnv.NewHandle(), JniHandleOwnership.TransferLocalRef); }
        public Object(IntPtr handle, JniHandleOwnership transfer) { if (handle != IntPtr.Zero) SetHandle(handle, transfer); }

        public IntPtr Handle => handle;
        protected virtual IntPtr ThresholdClass => IntPtr.Zero;
        protected virtual System.Type ThresholdType => typeof(Object);
        public Class Class => Class.Of(GetType());

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero) peers.TryRemove(handle, out _);
            handle = value;
            if (value != IntPtr.Zero) peers[value] = new WeakReference<Object>(this);
        }

        internal static Object PeekObject(IntPtr handle) =>
            handle != IntPtr.Zero && peers.TryGetValue(handle, out var w) && w.TryGetTarget(out var o) ? o : null;

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
            (T)GetObject(handle, transfer, typeof(T));
        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
            GetObject<T>(handle, transfer);

        public static IJavaObject GetObject(IntPtr handle, JniHandleOwnership transfer, System.Type type)
        {
            if (handle == IntPtr.Zero) return null;
            type = type ?? typeof(Object);
            var peer = PeekObject(handle);
            if (peer != null && type.IsInstanceOfType(peer)) return peer;
            var value = JNIEnv.GetValue(handle);
            if (value is string s && type.IsAssignableFrom(typeof(String))) return new String(s);
            var concrete = type;
            if (type.IsInterface || type.IsAbstract)
                concrete = type.Assembly.GetType(type.FullName + "Invoker") ?? (type.IsAssignableFrom(typeof(Object)) ? typeof(Object) : null);
            if (concrete == null) return null;
            var ctor = concrete.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null);
            return ctor == null ? null : (IJavaObject)ctor.Invoke(new object[] { handle, JniHandleOwnership.DoNotTransfer });
        }

        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
        protected virtual void Dispose(bool disposing)
        {
            if (handle != IntPtr.Zero) peers.TryRemove(handle, out _);
            handle = IntPtr.Zero;
        }

        public override string ToString() => GetType().FullName + "@" + GetHashCode().ToString("x");

        public static implicit operator Object(string value) => value == null ? null : new String(value);
        public static implicit operator Object(int value) => new Integer(value);
        public static implicit operator Object(long value) => new Long(value);
        public static implicit operator Object(bool value) => new Boolean(value);
        public static implicit operator Object(double value) => new Double(value);
        public static explicit operator string(Object value) => value?.ToString();
    }

    public sealed class Class : Object
    {
        static readonly ConcurrentDictionary<System.Type, Class> classes = new ConcurrentDictionary<System.Type, Class>();
        readonly System.Type type;
        Class(System.Type type) { this.type = type; }
        internal static Class Of(System.Type type) => classes.GetOrAdd(type, t => new Class(t));
        public ClassLoader ClassLoader => ClassLoader.Instance;
        public string Name => type.FullName;
        public override string ToString() => "class " + type.FullName;
    }

    public class ClassLoader : Object { internal static readonly ClassLoader Instance = new ClassLoader(); }

    public interface ICharSequence : IJavaObject { }

    public sealed class String : Object, ICharSequence
    {
        readonly string value;
        public String(string value) { this.value = value ?? ""; }
        public override string ToString() => value;
        public override bool Equals(object obj) => obj is String s && s.value == value;
        public override int GetHashCode() => value.GetHashCode();
    }

    public abstract class Enum : Object
    {
        protected Enum(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public interface IRunnable : IJavaObject { void Run(); }

    public sealed class Integer : Object
    {
        readonly int value;
        public Integer(int value) { this.value = value; }
        public static string ToHexString(int value) => value.ToString("x");
        public override string ToString() => value.ToString();
        public override bool Equals(object obj) => obj is Integer i && i.value == value;
        public override int GetHashCode() => value;
        public static explicit operator int(Integer value) => value.value;
    }

    public sealed class Long : Object
    {
        readonly long value;
        public Long(long value) { this.value = value; }
        public override string ToString() => value.ToString();
        public override bool Equals(object obj) => obj is Long l && l.value == value;
        public override int GetHashCode() => value.GetHashCode();
        public static explicit operator long(Long value) => value.value;
    }

    public sealed class Boolean : Object
    {
        readonly bool value;
        public Boolean(bool value) { this.value = value; }
        public override string ToString() => value ? "true" : "false";
        public override bool Equals(object obj) => obj is Boolean b && b.value == value;
        public override int GetHashCode() => value.GetHashCode();
        public static explicit operator bool(Boolean value) => value.value;
    }

    public sealed class Double : Object
    {
        readonly double value;
        public Double(double value) { this.value = value; }
        /// <summary>
        /// Whole numbers print without a fraction, so 1.0 gives "1", where Java's Double.toString
        /// gives "1.0".
        /// </summary>
        public override string ToString() => value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public override bool Equals(object obj) => obj is Double d && d.value == value;
        public override int GetHashCode() => value.GetHashCode();
        public static explicit operator double(Double value) => value.value;
    }

    public class Throwable : System.Exception, IJavaObject
    {
        public Throwable() { }
        public Throwable(string message) : base(message) { }
        public Throwable(string message, System.Exception inner) : base(message, inner) { }
        protected Throwable(IntPtr handle, JniHandleOwnership transfer) { Handle = handle; }
        protected virtual IntPtr ThresholdClass => IntPtr.Zero;
        protected virtual System.Type ThresholdType => typeof(Throwable);
        /// <summary>
        /// A Throwable made from a message keeps a zero Handle and Dispose does nothing;
        /// Mono.Android's Throwable is backed by a Java throwable object.
        /// </summary>
        public IntPtr Handle { get; }
        public void Dispose() { }
    }
    public class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
        protected Exception(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
    public class RuntimeException : Exception
    {
        public RuntimeException() { }
        public RuntimeException(string message) : base(message) { }
        protected RuntimeException(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
    public class IllegalArgumentException : RuntimeException { public IllegalArgumentException() { } public IllegalArgumentException(string message) : base(message) { } }
    public class IllegalStateException : RuntimeException { public IllegalStateException() { } public IllegalStateException(string message) : base(message) { } }
    public class UnsupportedOperationException : RuntimeException { public UnsupportedOperationException() { } public UnsupportedOperationException(string message) : base(message) { } }
}
