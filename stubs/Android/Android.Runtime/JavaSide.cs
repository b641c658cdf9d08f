// Stand-in for the Android platform (Mono.Android) for running on desktop .NET: the Java side of the bound libraries whose
// Java classes show something (CalraRio.MaterialDateTimePicker's date and time pickers, UKCONorrarix.MaterialTapTargetPrompt's tap-target prompt), written here in C# because no Java
// runs here. JNIEnv hands a binding's calls on these classes to them; they call the app's listeners back the way Java
// calls a managed object: through the connector handler that the [Register] of the listener's method names.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
    /// <summary>Not Mono.Android API: an object of a Java class written here. Calls on its handle reach <see cref="Call"/>,
    /// with the method's Java name and its arguments (numbers and booleans as values, objects as handles).</summary>
    internal class JavaSide
    {
        /// <summary>Answers a class's constructor ("&lt;init&gt;") and static methods.</summary>
        internal delegate object Statics(string method, object[] args);

        static readonly ConcurrentDictionary<IntPtr, JavaSide> objects = new ConcurrentDictionary<IntPtr, JavaSide>();
        static readonly Dictionary<string, Statics> classes = new Dictionary<string, Statics>
        {
            ["com/calrario/materialdatetimepicker/date/DatePickerDialog"] = DatePickerDialogJava.Static,
            ["com/calrario/materialdatetimepicker/time/TimePickerDialog"] = TimePickerDialogJava.Static,
            ["uk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder"] = TapTargetPromptBuilderJava.Static,
        };

        internal JavaSide() { Handle = JNIEnv.NewHandle(); objects[Handle] = this; }

        internal IntPtr Handle { get; }

        /// <summary>The managed peer of this Java object, once the binding has wrapped its handle.</summary>
        internal Java.Lang.Object Peer => Java.Lang.Object.PeekObject(Handle);

        internal static JavaSide Of(IntPtr handle) => objects.TryGetValue(handle, out var o) ? o : null;

        internal static Statics Class(string name) => name != null && classes.TryGetValue(name, out var c) ? c : null;

        /// <summary>Answers a call of an instance method; a plain Java object has none.</summary>
        internal virtual object Call(string method, object[] args) => null;

        /// <summary>Calls the method of the managed object behind the handle as Java does: the [Register] of the method with that
        /// Java name and signature, on an interface the object implements, names the handler ("GetXHandler:Type, Assembly"),
        /// whose delegate is called with the JNI environment, the handle and the arguments.</summary>
        internal static void CallBack(IntPtr target, string method, string signature, params object[] args)
        {
            var register = Java.Lang.Object.PeekObject(target).GetType().GetInterfaces().SelectMany(i => i.GetMethods()).Select(m => m.GetCustomAttribute<RegisterAttribute>())
                .First(r => r != null && r.Name == method && r.Signature == signature);
            var connector = register.Connector.Split(new[] { ':' }, 2);
            var handler = (Delegate)Type.GetType(connector[1].Replace('/', '+'), true)
                .GetMethod(connector[0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, null);
            handler.DynamicInvoke(new object[] { IntPtr.Zero, target }.Concat(args).ToArray());
        }
    }
}
