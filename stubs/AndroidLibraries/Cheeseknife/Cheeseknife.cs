// Stand-in for Cheeseknife (view injection for Xamarin.Android) for running on desktop .NET. Inject sets the
// [InjectView(id)] fields and properties of a target from FindViewById and wires its [InjectOnClick],
// [InjectOnLongClick] and [InjectOnCheckedChange] methods to the views' events.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Android.App;
using Android.Views;
using Android.Widget;

namespace Com.Lilarcor.Cheeseknife
{
    /// <summary>Marks a field or property to receive the view with the given id.</summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class InjectView : Attribute
    {
        public InjectView(int resourceId) { ResourceId = resourceId; }
        public int ResourceId { get; }
    }

    /// <summary>Marks a method (sender, EventArgs) to handle Click of the view with the given id.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class InjectOnClick : Attribute
    {
        public InjectOnClick(int resourceId) { ResourceId = resourceId; }
        /// <summary>The flag has no effect here.</summary>
        public InjectOnClick(int resourceId, bool flag) : this(resourceId) { }
        public int ResourceId { get; }
    }

    /// <summary>Marks a method (sender, View.LongClickEventArgs) to handle LongClick of the view with the given id.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class InjectOnLongClick : Attribute
    {
        public InjectOnLongClick(int resourceId) { ResourceId = resourceId; }
        public int ResourceId { get; }
    }

    /// <summary>Marks a method (sender, CompoundButton.CheckedChangeEventArgs) to handle CheckedChange of the button with the given id.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class InjectOnCheckedChange : Attribute
    {
        public InjectOnCheckedChange(int resourceId) { ResourceId = resourceId; }
        public int ResourceId { get; }
    }

    /// <summary>The injector.</summary>
    public static class Cheeseknife
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>Injects the views of the activity's content into the activity.</summary>
        public static void Inject(Activity activity) => Inject(activity, activity.FindViewById);

        /// <summary>Injects the views found under <paramref name="view"/> into <paramref name="target"/>.</summary>
        public static void Inject(object target, View view) => Inject(target, view.FindViewById);

        static void Inject(object target, Func<int, View> find)
        {
            if (target == null) throw new ArgumentNullException(nameof(target));
            for (var type = target.GetType(); type != null && type != typeof(Java.Lang.Object); type = type.BaseType)
            {
                foreach (var member in type.GetFields(Members).Cast<MemberInfo>().Concat(type.GetProperties(Members)))
                {
                    var a = member.GetCustomAttribute<InjectView>(true);
                    if (a == null) continue;
                    var v = find(a.ResourceId);
                    var memberType = member is FieldInfo f ? f.FieldType : ((PropertyInfo)member).PropertyType;
                    if (v != null && !memberType.IsInstanceOfType(v))
                        throw new InvalidCastException($"Cheeseknife: view {a.ResourceId} is a {v.GetType().Name}, not the {memberType.Name} of {type.Name}.{member.Name}");
                    if (member is FieldInfo field) field.SetValue(target, v); else ((PropertyInfo)member).SetValue(target, v);
                }
                foreach (var method in type.GetMethods(Members))
                {
                    foreach (var a in method.GetCustomAttributes<InjectOnClick>(true))
                        if (find(a.ResourceId) is View v) v.Click += (s, e) => Call(method, target, s, e);
                    foreach (var a in method.GetCustomAttributes<InjectOnLongClick>(true))
                        if (find(a.ResourceId) is View v) v.LongClick += (s, e) => Call(method, target, s, e);
                    foreach (var a in method.GetCustomAttributes<InjectOnCheckedChange>(true))
                        if (find(a.ResourceId) is CompoundButton b) b.CheckedChange += (s, e) => Call(method, target, s, e);
                }
            }
        }

        static void Call(MethodInfo method, object target, object sender, EventArgs e)
        {
            var args = new[] { sender, e }.Take(method.GetParameters().Length).ToArray();
            try { method.Invoke(target, args); }
            catch (TargetInvocationException ex) when (ex.InnerException != null) { ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); }
        }
    }
}
