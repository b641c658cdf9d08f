// Stand-in for the Android platform (Mono.Android) for running on desktop .NET: Android.Widget. Widgets keep their
// state; setting a TextView's text raises its text-change events; a CompoundButton raises CheckedChange and toggles
// on click. Layout containers only hold children.
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public enum Orientation { Horizontal = 0, Vertical = 1 }
    public enum ToastLength { Short = 0, Long = 1 }
    public enum LayoutRules { AlignParentBottom = 12, AlignParentTop = 10, CenterHorizontal = 14, CenterInParent = 13, CenterVertical = 15 }

    public class TextView : View
    {
        string text = "";
        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public string Text
        {
            get => text;
            set
            {
                var old = text;
                var now = value ?? "";
                text = now;
                TextChanged?.Invoke(this, new TextChangedEventArgs(now, 0, old.Length, now.Length));
                AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs());
            }
        }
        public string Hint { get; set; }
        public PaintFlags PaintFlags { get; set; }
        public GravityFlags Gravity { get; set; }
        internal int MaxLines { get; private set; } = int.MaxValue;
        internal int CurrentTextColor { get; private set; } = unchecked((int)0xFF000000);
        public void SetMaxLines(int maxLines) { MaxLines = maxLines; }
        /// <summary>
        /// Both overloads ignore the style resource; Android applies its text size, colour and
        /// other text attributes.
        /// </summary>
        public void SetTextAppearance(int resId) { }
        public void SetTextAppearance(Context context, int resId) { }
        public void SetTextColor(Color color) { CurrentTextColor = color.ToArgb(); }
        /// <summary>
        /// Keeps only the list's default colour; Android takes the colour that matches the view's
        /// current state.
        /// </summary>
        public void SetTextColor(Android.Content.Res.ColorStateList colors) { CurrentTextColor = colors.DefaultColor; }

        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;
        public event EventHandler<EditorActionEventArgs> EditorAction;

        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(bool handled, Android.Views.InputMethods.ImeAction actionId, KeyEvent @event) { Handled = handled; ActionId = actionId; Event = @event; }
            public bool Handled { get; set; }
            public Android.Views.InputMethods.ImeAction ActionId { get; }
            public KeyEvent Event { get; }
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected EditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { Clickable = true; }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { Clickable = true; }
        protected Button(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public abstract class CompoundButton : Button
    {
        bool isChecked;
        protected CompoundButton(Context context) : base(context) { }
        protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected CompoundButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public virtual bool Checked
        {
            get => isChecked;
            set { if (isChecked == value) return; isChecked = value; CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value)); }
        }
        public virtual void Toggle() => Checked = !Checked;
        internal override bool OnPerformClick() { Toggle(); return false; }
        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context) { }
        public Switch(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public Drawable Drawable { get; private set; }
        public void SetImageBitmap(Bitmap bm) { Drawable = bm == null ? null : new BitmapDrawable(bm); }
        public virtual void SetImageDrawable(Drawable drawable) { Drawable = drawable; }
        public virtual void SetImageResource(int resId) { Drawable = new Drawable { ResourceId = resId }; }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { Clickable = true; }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { Clickable = true; }
        protected ImageButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        /// <summary>
        /// Any value is kept as given; Android clamps progress to the bar's range.
        /// </summary>
        public int Progress { get; set; }
    }

    public abstract class AbsSeekBar : ProgressBar
    {
        protected AbsSeekBar(Context context) : base(context) { }
        protected AbsSeekBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class RatingBar : AbsSeekBar
    {
        public RatingBar(Context context) : base(context) { }
        public RatingBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        /// <summary>
        /// Kept as given; Android's RatingBar stores the rating as progress and so limits it to the
        /// number of stars.
        /// </summary>
        public float Rating { get; set; }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected LinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public Orientation Orientation { get; set; }
        /// <summary>
        /// Always wrap-content both ways; Android's LinearLayout gives the children of a vertical
        /// layout match-parent width by default.
        /// </summary>
        internal override ViewGroup.LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public GravityFlags Gravity { get; set; }
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        protected abstract Java.Lang.Object RawAdapter { get; set; }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public new class LayoutParams : MarginLayoutParams
        {
            readonly System.Collections.Generic.List<LayoutRules> rules = new System.Collections.Generic.List<LayoutRules>();
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            /// <summary>
            /// Rules are only collected; nothing here positions the child by them.
            /// </summary>
            public void AddRule(LayoutRules verb) => rules.Add(verb);
        }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ViewAnimator : FrameLayout
    {
        public ViewAnimator(Context context) : base(context) { }
        public ViewAnimator(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ViewAnimator(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Obsolete] public class AbsoluteLayout : ViewGroup
    {
        public AbsoluteLayout(Context context) : base(context) { }
        public AbsoluteLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class Toast : Java.Lang.Object
    {
        readonly string text;
        Toast(string text) { this.text = text; }
        /// <summary>
        /// The duration is ignored; Show passes on only the text.
        /// </summary>
        public static Toast MakeText(Context context, string text, [GeneratedEnum] ToastLength duration) => new Toast(text);
        public static Toast MakeText(Context context, int resId, [GeneratedEnum] ToastLength duration) => new Toast(context.GetString(resId));
        public void Show() { StandIn.ShowToast(text); }
    }

    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context) { }
        public HorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace Android.Views.InputMethods
{
    public enum ImeAction { ImeNull = 0, Go = 2, Search = 3, Send = 4, Next = 5, Done = 6 }
}

namespace Android.Text
{
    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(string text, int start, int before, int after) { Text = text; Start = start; BeforeCount = before; AfterCount = after; }
        public string Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }
    public class AfterTextChangedEventArgs : EventArgs { }
}
