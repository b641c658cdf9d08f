// Stand-in for the Android design support library (Xamarin.Android.Support.Design) for running on desktop .NET:
// Snackbar records its text like a Toast; BottomNavigationView and TabLayout show their items as clickable
// child views; TextInputLayout keeps its error.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.Design.Widget
{
    public abstract class BaseTransientBottomBar : Java.Lang.Object
    {
        internal string Text;
        /// <summary>
        /// Shows the text as a toast and ignores the view, whereas the real Show attaches a bar to
        /// a parent of the view.
        /// </summary>
        public void Show() { StandIn.ShowToast(Text); }
        /// <summary>
        /// Does nothing in this stub; the real Dismiss hides a bar that is showing.
        /// </summary>
        public void Dismiss() { }
    }

    public sealed class Snackbar : BaseTransientBottomBar
    {
        public const int LengthShort = -1, LengthLong = 0;
        Snackbar(string text) { Text = text; }
        /// <summary>
        /// The view and the duration are ignored here; the real Make searches upward from the view
        /// for a parent to attach to.
        /// </summary>
        public static Snackbar Make(View view, string text, int duration) => new Snackbar(text);
        public static Snackbar Make(View view, int resId, int duration) => new Snackbar(view.Context.GetString(resId));
    }

    public class TextInputLayout : LinearLayout
    {
        public TextInputLayout(Context context) : base(context) { }
        public TextInputLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        /// <summary>
        /// Only stored here; the real setter also turns ErrorEnabled on for non-empty text and
        /// shows it under the field.
        /// </summary>
        public string Error { get; set; }
        public bool ErrorEnabled { get; set; }
        public string Hint { get; set; }
    }

    /// <summary>Its menu (app:menu) becomes one clickable child per item; a click raises NavigationItemSelected.</summary>
    public class BottomNavigationView : FrameLayout
    {
        const string Auto = "http://schemas.android.com/apk/res-auto";
        public BottomNavigationView(Context context) : base(context) { }
        public BottomNavigationView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var menu = attrs?.GetAttributeValue(Auto, "menu");
            if (menu == null) return;
            var id = ResourceStore.Id("menu", menu.Substring(menu.IndexOf('/') + 1));
            if (id == 0) return;
            new MenuInflater(context).Inflate(id, Menu);
            for (int i = 0; i < Menu.Size(); i++)
            {
                var item = Menu.GetItem(i);
                var tab = new TextView(context) { Id = item.ItemId, Text = item.TitleFormatted, Clickable = true };
                tab.Click += (s, e) => NavigationItemSelected?.Invoke(this, new NavigationItemSelectedEventArgs(true, item));
                AddView(tab);
            }
        }
        public IMenu Menu { get; } = new Android.Views.Menu(null);
        /// <summary>Kept only: every item shows its label here.</summary>
        public int LabelVisibilityMode { get; set; }
        public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;

        public class NavigationItemSelectedEventArgs : EventArgs
        {
            public NavigationItemSelectedEventArgs(bool handled, IMenuItem item) { Handled = handled; Item = item; }
            public bool Handled { get; set; }
            public IMenuItem Item { get; }
        }
    }

    /// <summary>SetupWithViewPager makes one clickable tab view per page, titled by the adapter.</summary>
    public class TabLayout : HorizontalScrollView
    {
        public TabLayout(Context context) : base(context) { }
        public TabLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public void SetupWithViewPager(Android.Support.V4.View.ViewPager viewPager)
        {
            RemoveAllViews();
            var adapter = viewPager?.Adapter;
            if (adapter == null) return;
            for (int i = 0; i < adapter.Count; i++)
            {
                var page = i;
                var tab = new TextView(Context) { Text = adapter.GetPageTitleFormatted(i)?.ToString() ?? "", Clickable = true };
                tab.Click += (s, e) => viewPager.CurrentItem = page;
                AddView(tab);
            }
        }
    }
}

namespace Android.Support.Design.BottomNavigation
{
    public static class LabelVisibilityMode
    {
        public const int LabelVisibilityLabeled = 1;
    }
}
