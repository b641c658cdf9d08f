// Stand-in for the Android platform (Mono.Android) for running on desktop .NET: LayoutInflater builds views from
// Resources/layout/<name>.xml (element name -> view type, android:id -> Resource.Id, text/hint/visibility/checked/
// enabled), MenuInflater fills menus from Resources/menu/<name>.xml; ContextThemeWrapper and Window.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Android.Views
{
    public class ContextThemeWrapper : ContextWrapper
    {
        public ContextThemeWrapper(Context @base) : base(@base) { }
        protected ContextThemeWrapper(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        LayoutInflater(Context context) { Context = context; }
        public Context Context { get; }
        public static LayoutInflater From(Context context) => new LayoutInflater(context);
        public static LayoutInflater FromContext(Context context) => From(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var (kind, name) = ResourceStore.Name(resource);
            var file = ResourceStore.FindFile("layout", name);
            if (file == null) throw new Android.Content.Res.Resources.NotFoundException("layout/" + (name ?? "0x" + resource.ToString("x")));
            var xml = XDocument.Load(file).Root;
            if (xml.Name.LocalName == "merge")
            {
                if (root == null || !attachToRoot) throw new Android.Views.InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                foreach (var child in xml.Elements()) LayoutBuilder.AddChild(Context, root, child);
                return root;
            }
            var view = LayoutBuilder.Build(Context, xml);
            if (root != null && attachToRoot) { root.AddView(view); return root; }
            return view;
        }
    }

    public class InflateException : Java.Lang.RuntimeException { public InflateException(string message) : base(message) { } }

    /// <summary>Makes views from layout XML elements.</summary>
    internal static class LayoutBuilder
    {
        static readonly XNamespace A = ResourceStore.AndroidNs;
        static readonly ConcurrentDictionary<string, Type> types = new ConcurrentDictionary<string, Type>();
        static Dictionary<string, Type> registered;

        internal static void AddChild(Context context, ViewGroup parent, XElement e)
        {
            switch (e.Name.LocalName)
            {
                case "include":
                    var layout = ResourceStore.Id("layout", RefName((string)e.Attribute("layout")));
                    var included = LayoutInflater.From(context).Inflate(layout, parent, false);
                    if (included == parent) return;
                    var id = (string)e.Attribute(A + "id");
                    if (id != null) included.Id = IdOf(id);
                    if ((string)e.Attribute(A + "visibility") is string vis) included.Visibility = Visibility(vis);
                    parent.AddView(included);
                    return;
                // A <requestFocus> element is dropped here, whereas Android gives focus to the
                // enclosing view.
                case "requestFocus": return;
                default: parent.AddView(Build(context, e)); return;
            }
        }

        internal static View Build(Context context, XElement e)
        {
            var name = e.Name.LocalName == "view" ? (string)e.Attribute("class") : e.Name.LocalName;
            // An unknown class falls back to a widget or a plain view here. Android throws an
            // InflateException instead. Android also requires a (Context, IAttributeSet)
            // constructor, while Create here settles for a (Context) one.
            var type = Resolve(name) ?? Fallback(name, e.HasElements);
            var attrs = new AttributeSet(e);
            var view = Create(type, context, attrs);
            Apply(view, e);
            if (view is ViewGroup group) foreach (var child in e.Elements()) AddChild(context, group, child);
            return view;
        }

        /// <summary>An unknown class becomes the widget its name ends with (e.g. ...TextInputEditText -> EditText), else a plain view.</summary>
        static Type Fallback(string name, bool hasChildren)
        {
            foreach (var t in new[] { typeof(EditText), typeof(TextView), typeof(ImageButton), typeof(ImageView), typeof(CheckBox), typeof(Switch), typeof(Button), typeof(ProgressBar) })
                if (name != null && name.EndsWith(t.Name, StringComparison.Ordinal)) return t;
            return hasChildren || (name ?? "").EndsWith("Layout", StringComparison.Ordinal) ? typeof(FrameLayout) : typeof(View);
        }

        static View Create(Type type, Context context, AttributeSet attrs)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            var c2 = type.GetConstructor(flags, null, new[] { typeof(Context), typeof(IAttributeSet) }, null);
            if (c2 != null) return (View)Invoke(c2, context, attrs);
            var c1 = type.GetConstructor(flags, null, new[] { typeof(Context) }, null);
            if (c1 != null) return (View)Invoke(c1, context);
            throw new InflateException("Error inflating class " + type.FullName + ": no (Context) or (Context, IAttributeSet) constructor");
        }

        static object Invoke(ConstructorInfo c, params object[] args)
        {
            try { return c.Invoke(args); }
            catch (TargetInvocationException ex) when (ex.InnerException != null) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); throw; }
        }

        static void Apply(View view, XElement e)
        {
            var context = view.Context;
            // Only the android: attributes listed below are applied, and any others are ignored.
            // Android applies every attribute the view class supports.
            foreach (var a in e.Attributes().Where(x => x.Name.Namespace == A))
            {
                var v = a.Value;
                switch (a.Name.LocalName)
                {
                    case "id": view.Id = IdOf(v); break;
                    case "visibility": view.Visibility = Visibility(v); break;
                    case "enabled": view.Enabled = v == "true"; break;
                    case "clickable": view.Clickable = v == "true"; break;
                    case "alpha": view.Alpha = Android.Runtime.ResourceStore.ParseDimension(v); break;
                    case "tag": view.Tag = ResourceStore.Resolve(v); break;
                    case "text": if (view is TextView t) t.Text = ResourceStore.Resolve(v); break;
                    case "hint": if (view is TextView h) h.Hint = ResourceStore.Resolve(v); else if (view is Android.Support.Design.Widget.TextInputLayout til) til.Hint = ResourceStore.Resolve(v); break;
                    case "checked": if (view is CompoundButton cb) cb.Checked = v == "true"; break;
                    case "orientation": if (view is LinearLayout ll) ll.Orientation = v == "horizontal" ? Orientation.Horizontal : Orientation.Vertical; break;
                    case "layout_width": case "layout_height":
                        // A plain ViewGroup.LayoutParams is created here. Android asks the parent
                        // to generate its own kind of layout params, such as LinearLayout's, which
                        // carry weight and margins.
                        var lp = view.LayoutParameters ?? (view.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));
                        var size = v == "match_parent" || v == "fill_parent" ? ViewGroup.LayoutParams.MatchParent : v == "wrap_content" ? ViewGroup.LayoutParams.WrapContent : (int)ResourceStore.ParseDimension(v);
                        if (a.Name.LocalName == "layout_width") lp.Width = size; else lp.Height = size;
                        break;
                }
            }
        }

        static string RefName(string reference) => reference?.Substring(reference.IndexOf('/') + 1);

        internal static int IdOf(string reference)
        {
            if (reference == null) return -1;
            var n = RefName(reference);
            if (reference.StartsWith("@android:id/"))
            {
                var f = typeof(Android.Resource.Id).GetField(string.Concat(n.Split('_').Select(p => p.Length == 0 ? p : char.ToUpperInvariant(p[0]) + p.Substring(1))));
                return f == null ? -1 : (int)f.GetValue(null);
            }
            var id = ResourceStore.Id("id", n);
            return id == 0 ? -1 : id;
        }

        static ViewStates Visibility(string v) => v == "gone" ? ViewStates.Gone : v == "invisible" ? ViewStates.Invisible : ViewStates.Visible;

        /// <summary>Loads the assemblies the app references, so that their views can be found before anything else loads them.</summary>
        static void LoadAppReferences()
        {
            if (ResourceStore.AppAssembly == null) ResourceStore.FindAppDesigner();
            foreach (var reference in ResourceStore.AppAssembly?.GetReferencedAssemblies() ?? new AssemblyName[0])
            {
                try { Assembly.Load(reference); } catch (Exception) { }
            }
        }

        /// <summary>A plain widget name, a .NET or Java class name (case-insensitive), or a [Register]ed Java name.</summary>
        internal static Type Resolve(string name) => name == null ? null : types.GetOrAdd(name, n =>
        {
            if (!n.Contains('.'))
                foreach (var ns in new[] { "Android.Widget.", "Android.Views.", "Android.Webkit." })
                    if (typeof(View).Assembly.GetType(ns + n) is Type t && typeof(View).IsAssignableFrom(t)) return t;
            var dotted = n.Replace('$', '+');
            LoadAppReferences();
            var assemblies = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).ToList();
            foreach (var asm in assemblies)
            {
                var t = asm.GetType(dotted, false, true);
                if (t != null && typeof(View).IsAssignableFrom(t)) return t;
            }
            if (registered == null)
            {
                var map = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
                foreach (var asm in assemblies)
                {
                    Type[] all;
                    try { all = asm.GetTypes(); } catch (ReflectionTypeLoadException ex) { all = ex.Types.Where(x => x != null).ToArray(); }
                    foreach (var t in all)
                        if (typeof(View).IsAssignableFrom(t) && t.GetCustomAttribute<RegisterAttribute>(false) is RegisterAttribute r)
                            map[r.Name.Replace('/', '.').Replace('$', '.')] = t;
                }
                registered = map;
            }
            return registered.TryGetValue(n.Replace('$', '.'), out var rt) ? rt : null;
        });
    }

    internal sealed class AttributeSet : Java.Lang.Object, IAttributeSet
    {
        readonly XElement element;
        internal AttributeSet(XElement element) { this.element = element; }
        public int AttributeCount => element.Attributes().Count();
        public string GetAttributeValue(string namespaceUri, string name) => (string)element.Attribute(XName.Get(name, namespaceUri ?? ""));
    }

    public interface IMenu : IJavaObject
    {
        IMenuItem FindItem(int id);
        IMenuItem Add(int groupId, int itemId, int order, string title);
        int Size();
        IMenuItem GetItem(int index);
        bool PerformIdentifierAction(int id, int flags);
    }

    public interface IMenuItem : IJavaObject
    {
        int ItemId { get; }
        string TitleFormatted { get; }
        View ActionView { get; }
        bool IsVisible { get; }
        bool IsEnabled { get; }
        bool IsCheckable { get; }
        bool IsChecked { get; }
        IMenuItem SetVisible(bool visible);
        IMenuItem SetEnabled(bool enabled);
        IMenuItem SetChecked(bool @checked);
        bool ExpandActionView();
        bool CollapseActionView();
    }

    /// <summary>A menu: its items, and PerformIdentifierAction dispatching to the owner's OnOptionsItemSelected.</summary>
    internal sealed class Menu : Java.Lang.Object, IMenu
    {
        readonly List<MenuItem> items = new List<MenuItem>();
        readonly Context context;
        internal Func<IMenuItem, bool> OnSelected;
        internal Menu(Context context) { this.context = context; }
        public IMenuItem FindItem(int id) => items.FirstOrDefault(i => i.ItemId == id);
        /// <summary>
        /// The group id and order are ignored, so items keep the order they were added in. Android
        /// sorts them by order and keeps their group.
        /// </summary>
        public IMenuItem Add(int groupId, int itemId, int order, string title) { var i = new MenuItem(context, itemId, title); items.Add(i); return i; }
        public int Size() => items.Count;
        public IMenuItem GetItem(int index) => items[index];
        public bool PerformIdentifierAction(int id, int flags)
        {
            var item = (MenuItem)FindItem(id);
            if (item == null || !item.IsEnabled) return false;
            // A checkable item is toggled here before dispatch. Android leaves the checked state
            // of menu items to the app.
            if (item.IsCheckable) item.SetChecked(!item.IsChecked);
            if (item.ActionView != null && item.ExpandActionView()) return true;
            if (OnSelected != null) return OnSelected(item);
            var a = Android.App.Dialog.FindActivity(context);
            return a != null && a.DispatchOptionsItemSelected(item);
        }
    }

    internal sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        readonly Context context;
        internal MenuItem(Context context, int id, string title) { this.context = context; ItemId = id; TitleFormatted = title; }
        internal Android.Support.V4.View.MenuItemCompat.IOnActionExpandListener ExpandListener;
        internal bool Expanded;
        public int ItemId { get; }
        public string TitleFormatted { get; }
        public View ActionView { get; internal set; }
        public bool IsVisible { get; private set; } = true;
        public bool IsEnabled { get; private set; } = true;
        public bool IsCheckable { get; internal set; }
        public bool IsChecked { get; private set; }
        public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
        public IMenuItem SetEnabled(bool enabled) { IsEnabled = enabled; return this; }
        public IMenuItem SetChecked(bool @checked) { IsChecked = @checked; return this; }
        public bool ExpandActionView()
        {
            if (ActionView == null || Expanded) return false;
            if (ExpandListener != null && !ExpandListener.OnMenuItemActionExpand(this)) return false;
            Expanded = true;
            return true;
        }
        public bool CollapseActionView()
        {
            if (!Expanded) return false;
            if (ExpandListener != null && !ExpandListener.OnMenuItemActionCollapse(this)) return false;
            Expanded = false;
            return true;
        }
    }

    public class MenuInflater : Java.Lang.Object
    {
        static readonly XNamespace A = ResourceStore.AndroidNs;
        readonly Context context;
        public MenuInflater(Context context) { this.context = context; }

        public void Inflate(int menuRes, IMenu menu)
        {
            var (kind, name) = ResourceStore.Name(menuRes);
            var file = ResourceStore.FindFile("menu", name);
            if (file == null) throw new Android.Content.Res.Resources.NotFoundException("menu/" + name);
            // Every item in the file lands in one flat menu, including those inside a nested
            // <menu>. Android builds a submenu for those instead. Attributes such as icon and
            // showAsAction are ignored.
            foreach (var e in XDocument.Load(file).Root.Descendants().Where(x => x.Name.LocalName == "item"))
            {
                var item = (MenuItem)menu.Add(0, LayoutBuilder.IdOf((string)e.Attribute(A + "id")), 0, ResourceStore.Resolve((string)e.Attribute(A + "title")));
                item.SetVisible((string)e.Attribute(A + "visible") != "false");
                item.SetEnabled((string)e.Attribute(A + "enabled") != "false");
                item.IsCheckable = (string)e.Attribute(A + "checkable") == "true";
                item.SetChecked((string)e.Attribute(A + "checked") == "true");
                var actionView = e.Attributes().FirstOrDefault(x => x.Name.LocalName == "actionViewClass")?.Value;
                var type = LayoutBuilder.Resolve(actionView);
                if (type != null) item.ActionView = (View)Activator.CreateInstance(type, context);
                var actionLayout = e.Attributes().FirstOrDefault(x => x.Name.LocalName == "actionLayout")?.Value;
                if (item.ActionView == null && actionLayout != null)
                    item.ActionView = LayoutInflater.From(context).Inflate(ResourceStore.Id("layout", actionLayout.Substring(actionLayout.IndexOf('/') + 1)), null);
            }
        }
    }

    public class Window : Java.Lang.Object
    {
        internal Window(Context context) { Context = context; }
        internal Context Context { get; }
        internal WindowManagerFlags Flags { get; private set; }
        public Android.Transitions.Transition EnterTransition { get; set; }
        public Android.Transitions.Transition ExitTransition { get; set; }
        internal Android.Graphics.Color StatusBarColor { get; private set; }
        public void AddFlags(WindowManagerFlags flags) { Flags |= flags; }
        public void SetStatusBarColor(Android.Graphics.Color color) { StatusBarColor = color; }
    }

    [Flags] public enum WindowManagerFlags { Fullscreen = 1024, KeepScreenOn = 128, DrawsSystemBarBackgrounds = int.MinValue, TranslucentStatus = 67108864 }

    public interface IWindowManager : IJavaObject { Display DefaultDisplay { get; } }

    internal sealed class WindowManager : Java.Lang.Object, IWindowManager
    {
        internal static readonly IWindowManager Instance = new WindowManager();
        public Display DefaultDisplay { get; } = new Display();
    }

    public class Display : Java.Lang.Object
    {
        /// <summary>
        /// The size is fixed here. Android reports the actual display's size.
        /// </summary>
        public void GetSize(Android.Graphics.Point outSize) { outSize.X = 1080; outSize.Y = 1920; }
    }
}

namespace Android.Views.InputMethods
{
    [Flags] public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }

    public class InputMethodManager : Java.Lang.Object
    {
        /// <summary>
        /// Always returns true and hides nothing in this stub. Android sends the hide request to
        /// the input method.
        /// </summary>
        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, [GeneratedEnum] HideSoftInputFlags flags) => true;
    }
}

namespace Android.Views.Animations
{
    public interface IInterpolator : IJavaObject { }
    public class Animation : Java.Lang.Object { }
    public class PathInterpolator : Java.Lang.Object, IInterpolator
    {
        public PathInterpolator(float controlX1, float controlY1, float controlX2, float controlY2) { }
    }
    public static class AnimationUtils
    {
        /// <summary>
        /// Returns an empty animation for any id here, unlike Android, which loads the animation
        /// resource and throws for an unknown id.
        /// </summary>
        public static Animation LoadAnimation(Context context, int id) => new Animation();
    }
}
