// Stand-in for the Android platform (Mono.Android) for running on desktop .NET: the JNI plumbing of the
// generated bindings. No Java is reached, except the Java classes written here in C# (JavaSide): their constructors, static
// and instance methods answer the bindings' calls. Other calls return defaults, object creation and object-returning calls
// return a fresh handle so a managed peer exists, and strings, arrays, collections and fields written through JNI are kept
// so they read back.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    public interface IJavaObject : IDisposable { IntPtr Handle { get; } }

    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset(0)] bool z; [FieldOffset(0)] sbyte b; [FieldOffset(0)] char c; [FieldOffset(0)] short s;
        [FieldOffset(0)] int i; [FieldOffset(0)] long j; [FieldOffset(0)] float f; [FieldOffset(0)] double d; [FieldOffset(0)] IntPtr l;
        public JValue(bool value) : this() { z = value; }
        public JValue(sbyte value) : this() { b = value; }
        public JValue(char value) : this() { c = value; }
        public JValue(short value) : this() { s = value; }
        public JValue(int value) : this() { i = value; }
        public JValue(long value) : this() { j = value; }
        public JValue(float value) : this() { f = value; }
        public JValue(double value) : this() { d = value; }
        public JValue(IntPtr value) : this() { l = value; }
        public JValue(IJavaObject value) : this() { l = value == null ? IntPtr.Zero : value.Handle; }

        /// <summary>The value as the JNI type letter of a signature names it (an object or array as its handle).</summary>
        internal object Get(char type) => type switch { 'Z' => (object)z, 'I' => i, 'J' => j, 'F' => f, 'D' => d, _ => l };
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
        public string Name { get; }
        public string Signature { get; set; }
        public string Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// This gives back the same delegate; Mono.Android returns a wrapper that catches managed
        /// exceptions thrown in callbacks from Java.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public static class CharSequence
    {
        public static IntPtr ToLocalJniHandle(Java.Lang.ICharSequence value) => value == null ? IntPtr.Zero : JNIEnv.NewString(value.ToString());
    }

    public static class JNIEnv
    {
        static long next = 0x10000;
        static readonly ConcurrentDictionary<IntPtr, object> values = new ConcurrentDictionary<IntPtr, object>();
        static readonly ConcurrentDictionary<(IntPtr, IntPtr), object> fields = new ConcurrentDictionary<(IntPtr, IntPtr), object>();
        static readonly ConcurrentDictionary<string, IntPtr> ids = new ConcurrentDictionary<string, IntPtr>();
        static readonly ConcurrentDictionary<IntPtr, (string Name, string Signature)> members = new ConcurrentDictionary<IntPtr, (string, string)>();

        internal static IntPtr NewHandle() => (IntPtr)Interlocked.Add(ref next, 8);
        static IntPtr Id(string key) => ids.GetOrAdd(key, _ => NewHandle());
        static T Field<T>(IntPtr h, IntPtr f) => fields.TryGetValue((h, f), out var v) ? (T)v : default(T);

        public static IntPtr FindClass(string name) => Member(Id("class:" + name), name, null);
        public static IntPtr FindClass(string name, ref IntPtr cached) { if (cached == IntPtr.Zero) cached = FindClass(name); return cached; }
        public static IntPtr GetObjectClass(IntPtr handle) => FindClass(GetClassNameFromInstance(handle));
        public static string GetClassNameFromInstance(IntPtr handle)
        {
            var peer = Java.Lang.Object.PeekObject(handle);
            // The result is the managed type's full name with dots turned to slashes, not the Java
            // name from its Register attribute, so it can differ from the name FindClass was
            // given; Mono.Android asks the Java object for its class name.
            return peer == null ? "java/lang/Object" : peer.GetType().FullName.Replace('.', '/');
        }
        /// <summary>
        /// This is true only for the exact same class; JNI's IsInstanceOf is also true for a
        /// superclass or an implemented interface.
        /// </summary>
        public static bool IsInstanceOf(IntPtr handle, IntPtr klass) => handle != IntPtr.Zero && GetObjectClass(handle) == klass;
        public static IntPtr GetMethodID(IntPtr klass, string name, string signature) => Member(Id("m:" + klass + ":" + name + signature), name, signature);
        public static IntPtr GetStaticMethodID(IntPtr klass, string name, string signature) => Member(Id("s:" + klass + ":" + name + signature), name, signature);
        public static IntPtr GetFieldID(IntPtr klass, string name, string signature) => Id("f:" + klass + ":" + name + signature);

        /// <summary>
        /// The same handle comes back, and DeleteGlobalRef does nothing; in JNI a global reference
        /// is a separate handle that must be deleted to let the object go.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr handle) => handle;
        public static void DeleteGlobalRef(IntPtr handle) { }
        /// <summary>
        /// This drops the string, array or collection kept under the handle, so GetArray and
        /// CopyArray find nothing there afterwards; in JNI, deleting a local reference leaves the
        /// object alive while other references hold it.
        /// </summary>
        public static void DeleteLocalRef(IntPtr handle) { values.TryRemove(handle, out _); }

        /// <summary>
        /// Constructor arguments are ignored here; only the overloads taking a class and a
        /// constructor ID reach a Java side class.
        /// </summary>
        public static IntPtr StartCreateInstance(Type type, string signature, params JValue[] args) => NewHandle();
        public static unsafe IntPtr StartCreateInstance(Type type, string signature, JValue* args) => NewHandle();
        public static IntPtr StartCreateInstance(string className, string signature, params JValue[] args) => NewHandle();
        public static IntPtr StartCreateInstance(IntPtr klass, IntPtr ctor, params JValue[] args) => JavaSide.Class(Name(klass)) is JavaSide.Statics c ? Handle(c("<init>", Args(ctor, args))) : NewHandle();
        public static unsafe IntPtr StartCreateInstance(IntPtr klass, IntPtr ctor, JValue* args) => JavaSide.Class(Name(klass)) is JavaSide.Statics c ? Handle(c("<init>", Args(ctor, args))) : NewHandle();
        /// <summary>
        /// These do nothing; in Mono.Android they run the Java constructor on the object that
        /// StartCreateInstance allocated.
        /// </summary>
        public static void FinishCreateInstance(IntPtr handle, string signature, params JValue[] args) { }
        public static unsafe void FinishCreateInstance(IntPtr handle, string signature, JValue* args) { }
        public static void FinishCreateInstance(IntPtr handle, IntPtr klass, IntPtr ctor, params JValue[] args) { }
        public static unsafe void FinishCreateInstance(IntPtr handle, IntPtr klass, IntPtr ctor, JValue* args) { }

        public static void CallVoidMethod(IntPtr handle, IntPtr method) => JavaSide.Of(handle)?.Call(Name(method), new object[0]);
        public static void CallVoidMethod(IntPtr handle, IntPtr method, params JValue[] args) => JavaSide.Of(handle)?.Call(Name(method), Args(method, args));
        public static unsafe void CallVoidMethod(IntPtr handle, IntPtr method, JValue* args) => JavaSide.Of(handle)?.Call(Name(method), Args(method, args));
        /// <summary>
        /// Nonvirtual and static void calls do nothing here, not even for Java side classes,
        /// whereas JNI runs the Java method.
        /// </summary>
        public static void CallNonvirtualVoidMethod(IntPtr handle, IntPtr klass, IntPtr method) { }
        public static void CallNonvirtualVoidMethod(IntPtr handle, IntPtr klass, IntPtr method, params JValue[] args) { }
        public static unsafe void CallNonvirtualVoidMethod(IntPtr handle, IntPtr klass, IntPtr method, JValue* args) { }
        public static void CallStaticVoidMethod(IntPtr klass, IntPtr method, params JValue[] args) { }
        public static unsafe void CallStaticVoidMethod(IntPtr klass, IntPtr method, JValue* args) { }

        public static IntPtr CallObjectMethod(IntPtr handle, IntPtr method) => JavaSide.Of(handle) is JavaSide o ? Handle(o.Call(Name(method), new object[0])) : NewHandle();
        public static IntPtr CallObjectMethod(IntPtr handle, IntPtr method, params JValue[] args) => JavaSide.Of(handle) is JavaSide o ? Handle(o.Call(Name(method), Args(method, args))) : NewHandle();
        public static unsafe IntPtr CallObjectMethod(IntPtr handle, IntPtr method, JValue* args) => JavaSide.Of(handle) is JavaSide o ? Handle(o.Call(Name(method), Args(method, args))) : NewHandle();
        /// <summary>
        /// Each call gives a fresh handle with no value behind it, even for Java side objects; JNI
        /// returns the method's result.
        /// </summary>
        public static IntPtr CallNonvirtualObjectMethod(IntPtr handle, IntPtr klass, IntPtr method) => NewHandle();
        public static IntPtr CallNonvirtualObjectMethod(IntPtr handle, IntPtr klass, IntPtr method, params JValue[] args) => NewHandle();
        public static unsafe IntPtr CallNonvirtualObjectMethod(IntPtr handle, IntPtr klass, IntPtr method, JValue* args) => NewHandle();
        public static IntPtr CallStaticObjectMethod(IntPtr klass, IntPtr method, params JValue[] args) => JavaSide.Class(Name(klass)) is JavaSide.Statics c ? Handle(c(Name(method), Args(method, args))) : NewHandle();
        public static unsafe IntPtr CallStaticObjectMethod(IntPtr klass, IntPtr method, JValue* args) => JavaSide.Class(Name(klass)) is JavaSide.Statics c ? Handle(c(Name(method), Args(method, args))) : NewHandle();

        /// <summary>
        /// Boolean and int calls are not passed to Java side classes either, so their answers are
        /// always false and 0.
        /// </summary>
        public static bool CallBooleanMethod(IntPtr handle, IntPtr method) => false;
        public static bool CallBooleanMethod(IntPtr handle, IntPtr method, params JValue[] args) => false;
        public static unsafe bool CallBooleanMethod(IntPtr handle, IntPtr method, JValue* args) => false;
        public static bool CallNonvirtualBooleanMethod(IntPtr handle, IntPtr klass, IntPtr method) => false;
        public static bool CallNonvirtualBooleanMethod(IntPtr handle, IntPtr klass, IntPtr method, params JValue[] args) => false;
        public static unsafe bool CallNonvirtualBooleanMethod(IntPtr handle, IntPtr klass, IntPtr method, JValue* args) => false;
        public static bool CallStaticBooleanMethod(IntPtr klass, IntPtr method) => false;
        public static bool CallStaticBooleanMethod(IntPtr klass, IntPtr method, params JValue[] args) => false;
        public static unsafe bool CallStaticBooleanMethod(IntPtr klass, IntPtr method, JValue* args) => false;

        public static int CallIntMethod(IntPtr handle, IntPtr method) => 0;
        public static int CallIntMethod(IntPtr handle, IntPtr method, params JValue[] args) => 0;
        public static unsafe int CallIntMethod(IntPtr handle, IntPtr method, JValue* args) => 0;
        public static int CallNonvirtualIntMethod(IntPtr handle, IntPtr klass, IntPtr method) => 0;
        public static int CallNonvirtualIntMethod(IntPtr handle, IntPtr klass, IntPtr method, params JValue[] args) => 0;
        public static unsafe int CallNonvirtualIntMethod(IntPtr handle, IntPtr klass, IntPtr method, JValue* args) => 0;
        public static int CallStaticIntMethod(IntPtr klass, IntPtr method, params JValue[] args) => 0;
        public static unsafe int CallStaticIntMethod(IntPtr klass, IntPtr method, JValue* args) => 0;

        public static IntPtr GetObjectField(IntPtr handle, IntPtr field) => Field<IntPtr>(handle, field);
        public static int GetIntField(IntPtr handle, IntPtr field) => Field<int>(handle, field);
        public static float GetFloatField(IntPtr handle, IntPtr field) => Field<float>(handle, field);
        public static double GetDoubleField(IntPtr handle, IntPtr field) => Field<double>(handle, field);
        public static void SetField(IntPtr handle, IntPtr field, IntPtr value) { fields[(handle, field)] = value; }
        public static void SetField(IntPtr handle, IntPtr field, int value) { fields[(handle, field)] = value; }
        public static void SetField(IntPtr handle, IntPtr field, float value) { fields[(handle, field)] = value; }
        public static void SetField(IntPtr handle, IntPtr field, double value) { fields[(handle, field)] = value; }

        public static IntPtr NewString(string value)
        {
            if (value == null) return IntPtr.Zero;
            var h = NewHandle();
            values[h] = value;
            return h;
        }
        public static string GetString(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero) return null;
            if (values.TryGetValue(handle, out var v)) return v as string ?? v.ToString();
            return Java.Lang.Object.PeekObject(handle)?.ToString();
        }
        internal static object GetValue(IntPtr handle) => values.TryGetValue(handle, out var v) ? v : null;
        internal static IntPtr NewValue(object value)
        {
            if (value == null) return IntPtr.Zero;
            var h = NewHandle();
            values[h] = value;
            return h;
        }

        public static IntPtr NewArray<T>(T[] array)
        {
            if (array == null) return IntPtr.Zero;
            var h = NewHandle();
            values[h] = array.Clone();
            return h;
        }
        public static Array GetArray(IntPtr handle, JniHandleOwnership transfer, Type elementType)
        {
            if (handle == IntPtr.Zero || !values.TryGetValue(handle, out var v) || !(v is Array a)) return null;
            var copy = Array.CreateInstance(elementType ?? a.GetType().GetElementType(), a.Length);
            Array.Copy(a, copy, a.Length);
            return copy;
        }
        public static void CopyArray<T>(IntPtr source, T[] destination)
        {
            if (source != IntPtr.Zero && destination != null && values.TryGetValue(source, out var v) && v is Array a)
                Array.Copy(a, destination, Math.Min(a.Length, destination.Length));
        }
        public static void CopyArray<T>(T[] source, IntPtr destination)
        {
            if (source != null && destination != IntPtr.Zero) values[destination] = source.Clone();
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

        static IntPtr Member(IntPtr id, string name, string signature) { members[id] = (name, signature); return id; }
        static string Name(IntPtr id) => members.TryGetValue(id, out var m) ? m.Name : null;

        /// <summary>A Java side's answer as a handle: a Java side object's, a peer's, or a new string's.</summary>
        static IntPtr Handle(object value) => value is JavaSide o ? o.Handle : value is IJavaObject j ? j.Handle : value is string s ? NewString(s) : IntPtr.Zero;

        /// <summary>The arguments of a call to a Java side, one a parameter of the method's signature.</summary>
        static unsafe object[] Args(IntPtr method, JValue* args)
        {
            var signature = members[method].Signature;
            var values = new List<object>();
            for (int i = 1; signature[i] != ')'; i++)
            {
                values.Add(args[values.Count].Get(signature[i]));
                while (signature[i] == '[') i++;
                if (signature[i] == 'L') i = signature.IndexOf(';', i);
            }
            return values.ToArray();
        }
        static unsafe object[] Args(IntPtr method, JValue[] args) { fixed (JValue* p = args) return Args(method, p); }
    }

    /// <summary>java.util collections passed through JNI: a copy is kept under a fresh handle, as Java would hold its own.</summary>
    public static class JavaCollection<T>
    {
        public static ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JNIEnv.GetValue(handle) as ICollection<T>;
        public static IntPtr ToLocalJniHandle(ICollection<T> items) => items == null ? IntPtr.Zero : JNIEnv.NewValue(new List<T>(items));
    }

    public static class JavaList<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JNIEnv.GetValue(handle) as IList<T>;
        public static IntPtr ToLocalJniHandle(IList<T> items) => items == null ? IntPtr.Zero : JNIEnv.NewValue(new List<T>(items));
    }

    public static class JavaDictionary<K, V>
    {
        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JNIEnv.GetValue(handle) as IDictionary<K, V>;
        public static IntPtr ToLocalJniHandle(IDictionary<K, V> items) => items == null ? IntPtr.Zero : JNIEnv.NewValue(new Dictionary<K, V>(items));
    }
}
