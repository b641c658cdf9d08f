// Stand-in for the Android platform (Mono.Android) for running on desktop .NET: View and ViewGroup. Views keep their
// properties and children; PerformClick raises Click and the click listener. Nothing is measured or drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public interface IViewParent : IJavaObject { }

    public class View : Java.Lang.Object
    {
        IOnClickListener clickListener;
        ViewTreeObserver observer;
        bool enabled = true;
        ViewGroup.LayoutParams layoutParams;

        public View(Context context) { Context = context; }
        public View(Context context, IAttributeSet attrs) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context) { }
        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context { get; private set; }
        public virtual int Id { get; set; } = -1;
        public virtual ViewStates Visibility { get; set; }
        public virtual bool Enabled { get => enabled; set => enabled = value; }
        public bool Clickable { get; set; }
        internal bool IsFocused { get; private set; }
        public Java.Lang.Object Tag { get; set; }
        public float Alpha { get; set; } = 1f;
        public float ScaleX { get; set; } = 1f;
        public float ScaleY { get; set; } = 1f;
        public Drawable Background { get; set; }
        public Android.Content.Res.ColorStateList BackgroundTintList { get; set; }
        public IViewParent Parent { get; internal set; }
        /// <summary>
        /// Each view gets a non-null token even when it is in no window; Android returns null from
        /// getWindowToken until the view is attached.
        /// </summary>
        public IBinder WindowToken { get; } = new Binder();
        public ViewTreeObserver ViewTreeObserver => observer ?? (observer = new ViewTreeObserver());
        public virtual ViewGroup.LayoutParams LayoutParameters { get => layoutParams; set => layoutParams = value; }
        /// <summary>
        /// Sizes come from the layout params rather than a layout pass: a fixed size stays as
        /// given, match-parent gives 1080 wide or 1920 high, wrap-content gives 0, and missing
        /// params count as match-parent wide and wrap-content high. Android reports 0 until the
        /// view has been laid out.
        /// </summary>
        public int Width => Size(layoutParams?.Width ?? ViewGroup.LayoutParams.MatchParent, 1080);
        public int Height => Size(layoutParams?.Height ?? ViewGroup.LayoutParams.WrapContent, 1920);
        static int Size(int spec, int parent) => spec >= 0 ? spec : spec == ViewGroup.LayoutParams.MatchParent ? parent : 0;
        internal void SetContext(Context context) { Context = context; }

        public event EventHandler Click;
        public event EventHandler<LongClickEventArgs> LongClick;

        public void SetOnClickListener(IOnClickListener l) { clickListener = l; Clickable = true; }
        public virtual bool PerformClick()
        {
            // A disabled view returns false here without raising Click or calling the listener;
            // Android's performClick calls the listener even on a disabled view.
            if (!Enabled) return false;
            bool handled = OnPerformClick();
            if (Click != null) { Click(this, EventArgs.Empty); handled = true; }
            if (clickListener != null) { clickListener.OnClick(this); handled = true; }
            return handled;
        }
        internal virtual bool OnPerformClick() => false;

        public View FindViewById(int id) => id == -1 ? null : FindViewTraversal(id);
        public T FindViewById<T>(int id) where T : View => FindViewById(id) as T;
        internal virtual View FindViewTraversal(int id) => Id == id ? this : null;
        internal virtual IEnumerable<View> Walk() { yield return this; }

        public bool RequestFocus() { IsFocused = true; return true; }
        public void ClearFocus() { IsFocused = false; }
        public void Invalidate() { }
        protected virtual void OnDraw(Canvas canvas) { }
        public void SetBackgroundColor(Color color) { Background = new ColorDrawable(color); }
        public void SetBackgroundResource(int resid) { Background = new Drawable { ResourceId = resid }; }
        public ViewPropertyAnimator Animate() => new ViewPropertyAnimator(this);
        public void StartAnimation(Animations.Animation animation) { }
        public bool Post(Action action) { MainLoop.Post(action); return true; }

        public interface IOnClickListener : IJavaObject { void OnClick(View v); }
        public interface IOnKeyListener : IJavaObject { bool OnKey(View v, [GeneratedEnum] Keycode keyCode, KeyEvent e); }

        public class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }
    }

    public abstract class ViewGroup : View, IViewParent
    {
        readonly List<View> children = new List<View>();

        protected ViewGroup(Context context) : base(context) { }
        protected ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual int ChildCount { get { EnsureChildren(); return children.Count; } }
        public virtual View GetChildAt(int index) { EnsureChildren(); return index >= 0 && index < children.Count ? children[index] : null; }
        internal virtual void EnsureChildren() { }
        internal List<View> Children => children;

        public virtual void AddView(View child) => AddView(child, -1);
        public virtual void AddView(View child, int index)
        {
            if (child == null) throw new Java.Lang.IllegalArgumentException("Cannot add a null child view to a ViewGroup");
            if (child.Parent != null) throw new Java.Lang.IllegalStateException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            // An index past the end appends here, like a negative one; Android throws
            // IndexOutOfBoundsException for an index greater than the child count.
            if (index < 0 || index > children.Count) children.Add(child); else children.Insert(index, child);
            child.Parent = this;
            if (child.LayoutParameters == null) child.LayoutParameters = GenerateDefaultLayoutParams();
        }
        public virtual void AddView(View child, LayoutParams @params) { child.LayoutParameters = @params; AddView(child, -1); }
        public virtual void AddView(View child, int width, int height) => AddView(child, new LayoutParams(width, height));
        public virtual void RemoveView(View view) { if (children.Remove(view)) view.Parent = null; }
        public virtual void RemoveAllViews() { foreach (var c in children) c.Parent = null; children.Clear(); }
        internal virtual LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);

        internal override View FindViewTraversal(int id)
        {
            if (Id == id) return this;
            EnsureChildren();
            foreach (var c in children.ToList()) { var v = c.FindViewTraversal(id); if (v != null) return v; }
            return null;
        }
        internal override IEnumerable<View> Walk()
        {
            yield return this;
            foreach (var c in children.ToList()) foreach (var v in c.Walk()) yield return v;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1, FillParent = -1, WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public LayoutParams(LayoutParams source) { Width = source.Width; Height = source.Height; }
            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public MarginLayoutParams(LayoutParams source) : base(source) { }
            internal int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            internal int RightMargin { get; set; }
            public int BottomMargin { get; set; }
            public void SetMargins(int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
        }
    }

    public sealed class ViewTreeObserver : Java.Lang.Object
    {
        EventHandler globalLayout;
        /// <summary>Raised once on the main queue after a handler is added, as the next layout pass would.</summary>
        public event EventHandler GlobalLayout
        {
            add { globalLayout += value; MainLoop.Post(() => { if (globalLayout != null && globalLayout.GetInvocationList().Contains(value)) value(this, EventArgs.Empty); }); }
            remove { globalLayout -= value; }
        }
    }

    public class ViewPropertyAnimator : Java.Lang.Object
    {
        readonly View view;
        internal ViewPropertyAnimator(View view) { this.view = view; }
        /// <summary>
        /// Values are set at once, and duration, delay and Start have no effect; Android animates
        /// the property over time.
        /// </summary>
        public ViewPropertyAnimator Alpha(float value) { view.Alpha = value; return this; }
        public ViewPropertyAnimator ScaleX(float value) { view.ScaleX = value; return this; }
        public ViewPropertyAnimator ScaleY(float value) { view.ScaleY = value; return this; }
        public ViewPropertyAnimator SetDuration(long duration) => this;
        public ViewPropertyAnimator SetStartDelay(long delay) => this;
        public void Start() { }
    }

    public static class ViewAnimationUtils
    {
        /// <summary>
        /// Returns a new animator that is not tied to the view; the centre and radii are ignored.
        /// </summary>
        public static Android.Animation.Animator CreateCircularReveal(View view, int centerX, int centerY, float startRadius, float endRadius) => new Android.Animation.ValueAnimator();
    }

    [Flags] public enum GravityFlags { NoGravity = 0, Left = 3, Right = 5, Top = 48, Bottom = 80, Center = 17, CenterHorizontal = 1, CenterVertical = 16, Start = 8388611, End = 8388613 }

    public enum Keycode { Back = 4, Enter = 66, Del = 67, Tab = 61 }

    public class KeyEvent : Java.Lang.Object { }
    public class MotionEvent : Java.Lang.Object { }
}
