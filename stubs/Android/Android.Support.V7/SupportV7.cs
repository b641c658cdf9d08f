// Stand-in for the Android support library v7 (AppCompat, RecyclerView, CardView) for running on desktop .NET.
// RecyclerView binds its adapter's items as its children when laid out (on the main queue) and again after each
// Notify call; AppCompat dialogs reuse the platform dialog behaviour.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Dialog = Android.App.Dialog;

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
        public AppCompatActivity() { }
        protected AppCompatActivity(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        Android.Support.V7.Widget.Toolbar toolbar;
        public void SetSupportActionBar(Android.Support.V7.Widget.Toolbar toolbar)
        {
            this.toolbar = toolbar;
            if (toolbar != null && Title != null) toolbar.Title = Title;
        }
        internal override void OnTitleChanged(string value) { if (toolbar != null) toolbar.Title = value; }
        public Android.Support.V7.View.ActionMode StartSupportActionMode(Android.Support.V7.View.ActionMode.ICallback callback)
        {
            var mode = new Android.Support.V7.View.ActionMode(this, callback);
            // OnPrepareActionMode is never called in this stub, unlike AppCompat, which calls it
            // right after a successful OnCreateActionMode. Finish only calls OnDestroyActionMode.
            return callback.OnCreateActionMode(mode, mode.Menu) ? mode : null;
        }
    }

    public class AppCompatDialog : Dialog
    {
        public AppCompatDialog(Context context) : base(context) { }
        public AppCompatDialog(Context context, int theme) : base(context, theme) { }
    }

    public class AlertDialog : AppCompatDialog
    {
        internal readonly AlertContent Content;
        internal AlertDialog(Context context, AlertContent.Params p) : base(context) { Content = new AlertContent(this); Content.Build(p); }
        public Android.Widget.Button GetButton(int whichButton) => Content.GetButton(whichButton);

        public class Builder : Java.Lang.Object
        {
            readonly AlertContent.Params p = new AlertContent.Params();
            public Builder(Context context) { p.Context = context; }
            /// <summary>
            /// The theme is ignored here, unlike AppCompat, where the built dialog uses the given
            /// theme resource.
            /// </summary>
            public Builder(Context context, int themeResId) { p.Context = context; }
            public Context Context => p.Context;
            public AlertDialog Create() => new AlertDialog(p.Context, p);
            public AlertDialog Show() { var d = Create(); d.Show(); return d; }
            public Builder SetTitle(int titleId) { p.Title = p.Context.GetString(titleId); return this; }
            public Builder SetTitle(string title) { p.Title = title; return this; }
            public Builder SetMessage(int messageId) { p.Message = p.Context.GetString(messageId); return this; }
            public Builder SetMessage(string message) { p.Message = message; return this; }
            public Builder SetCancelable(bool cancelable) { p.Cancelable = cancelable; return this; }
            public Builder SetView(Android.Views.View view) { p.View = view; return this; }
            public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler) { p.Items = items; p.ItemsHandler = handler; return this; }
            public Builder SetItems(int itemsId, EventHandler<DialogClickEventArgs> handler) => SetItems(p.Context.Resources.GetStringArray(itemsId), handler);
            public Builder SetOnDismissListener(IDialogInterfaceOnDismissListener listener) { p.OnDismiss = listener; return this; }
            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) => Button(-1, p.Context.GetString(textId), handler, null);
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(-1, text, handler, null);
            public Builder SetPositiveButton(string text, IDialogInterfaceOnClickListener listener) => Button(-1, text, null, listener);
            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) => Button(-2, p.Context.GetString(textId), handler, null);
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(-2, text, handler, null);
            public Builder SetNegativeButton(string text, IDialogInterfaceOnClickListener listener) => Button(-2, text, null, listener);
            public Builder SetNeutralButton(int textId, EventHandler<DialogClickEventArgs> handler) => Button(-3, p.Context.GetString(textId), handler, null);
            Builder Button(int which, string text, EventHandler<DialogClickEventArgs> handler, IDialogInterfaceOnClickListener listener)
            {
                p.Buttons[which] = (text, handler, listener);
                return this;
            }
        }
    }

    public class AppCompatDialogFragment : Android.Support.V4.App.DialogFragment
    {
        public AppCompatDialogFragment() { }
        public override Dialog OnCreateDialog(Bundle savedInstanceState) => new AppCompatDialog(Activity);
    }
}

namespace Android.Support.V7.View
{
    public class ActionMode : Java.Lang.Object
    {
        readonly Context context;
        readonly ICallback callback;
        internal ActionMode(Context context, ICallback callback) { this.context = context; this.callback = callback; Menu = new Android.Views.Menu(context) { OnSelected = i => callback.OnActionItemClicked(this, i) }; }
        internal IMenu Menu { get; }
        public MenuInflater MenuInflater => new MenuInflater(context);
        public void Finish() => callback.OnDestroyActionMode(this);

        public interface ICallback : IJavaObject
        {
            bool OnActionItemClicked(ActionMode mode, IMenuItem item);
            bool OnCreateActionMode(ActionMode mode, IMenu menu);
            void OnDestroyActionMode(ActionMode mode);
            bool OnPrepareActionMode(ActionMode mode, IMenu menu);
        }
    }
}

namespace Android.Support.V7.Widget
{
    public class AppCompatButton : Button
    {
        public AppCompatButton(Context context) : base(context) { }
        public AppCompatButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Android.Content.Res.ColorStateList SupportBackgroundTintList { get => BackgroundTintList; set => BackgroundTintList = value; }
    }

    public class AppCompatImageView : ImageView
    {
        public AppCompatImageView(Context context) : base(context) { }
        public AppCompatImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected AppCompatImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class CardView : FrameLayout
    {
        public CardView(Context context) : base(context) { }
        public CardView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        internal int CardBackgroundColor { get; private set; }
        public void SetCardBackgroundColor(int color) { CardBackgroundColor = color; }
    }

    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context) { }
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public string Title { get; set; }
    }

    public class SearchView : LinearLayout
    {
        IOnQueryTextListener listener;
        public SearchView(Context context) : base(context) { }
        public SearchView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public string Query { get; private set; } = "";
        public string QueryHint { get; set; }
        public event EventHandler<QueryTextSubmitEventArgs> QueryTextSubmit;
        public event EventHandler<CloseEventArgs> Close;
        public void SetOnQueryTextListener(IOnQueryTextListener listener) { this.listener = listener; }
        public void SetQuery(string query, bool submit)
        {
            Query = query ?? "";
            listener?.OnQueryTextChange(Query);
            if (!submit) return;
            var e = new QueryTextSubmitEventArgs(false, Query);
            QueryTextSubmit?.Invoke(this, e);
            if (!e.Handled) listener?.OnQueryTextSubmit(Query);
        }

        public interface IOnQueryTextListener : IJavaObject
        {
            bool OnQueryTextChange(string newText);
            bool OnQueryTextSubmit(string query);
        }
        public class QueryTextSubmitEventArgs : EventArgs
        {
            public QueryTextSubmitEventArgs(bool handled, string query) { Handled = handled; Query = query; }
            public bool Handled { get; set; }
            public string Query { get; }
        }
        public class CloseEventArgs : EventArgs
        {
            public CloseEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        /// <summary>
        /// Orientation, ReverseLayout, StackFromEnd and SpanCount are only stored, and no layout
        /// here reads them. The real managers use them to position children. In this stub a layout
        /// manager only has to be set, because Bind adds no children while it is null.
        /// </summary>
        public const int Horizontal = 0, Vertical = 1;
        public LinearLayoutManager(Context context) { }
        public LinearLayoutManager(Context context, int orientation, bool reverseLayout) { Orientation = orientation; ReverseLayout = reverseLayout; }
        public int Orientation { get; set; } = Vertical;
        internal bool ReverseLayout { get; set; }
        public bool StackFromEnd { get; set; }
    }

    public class GridLayoutManager : LinearLayoutManager
    {
        public GridLayoutManager(Context context, int spanCount) : base(context) { SpanCount = spanCount; }
        internal int SpanCount { get; set; }
    }

    public class RecyclerView : ViewGroup
    {
        Adapter adapter;
        LayoutManager layoutManager;
        bool dirty;
        List<ViewHolder> holders = new List<ViewHolder>();
        public const int NoPosition = -1;

        public RecyclerView(Context context) : base(context) { }
        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public void SetAdapter(Adapter adapter)
        {
            if (this.adapter != null) this.adapter.Views.Remove(this);
            foreach (var h in holders) h.Position = NoPosition;
            holders = new List<ViewHolder>();
            base.RemoveAllViews();
            this.adapter = adapter;
            adapter?.Views.Add(this);
            RequestBind();
        }
        public void SetLayoutManager(LayoutManager layout) { layoutManager = layout; RequestBind(); }
        /// <summary>
        /// Does nothing in this stub, unlike RecyclerView, which scrolls the content by the given
        /// offsets.
        /// </summary>
        public void SmoothScrollBy(int dx, int dy) { }

        internal void RequestBind()
        {
            if (dirty) return;
            dirty = true;
            MainLoop.Post(() => { if (dirty) Bind(); });
        }
        internal override void EnsureChildren() { if (dirty) Bind(); }

        /// <summary>Lays out every item: reuses the holder at a position when its view type is unchanged, else creates one.</summary>
        void Bind()
        {
            dirty = false;
            var old = holders;
            holders = new List<ViewHolder>();
            base.RemoveAllViews();
            if (adapter == null || layoutManager == null) { foreach (var h in old) h.Position = NoPosition; return; }
            var count = adapter.ItemCount;
            // Every item gets a bound child view here. RecyclerView binds only the items in view
            // and recycles holders by view type across positions. Here a holder is reused only at
            // the same index with the same type.
            for (int i = 0; i < count; i++)
            {
                var type = adapter.GetItemViewType(i);
                var h = i < old.Count && old[i].ItemViewType == type ? old[i] : adapter.OnCreateViewHolder(this, type);
                h.ItemViewType = type;
                h.Position = i;
                h.Owner = this;
                adapter.OnBindViewHolder(h, i);
                (h.ItemView.Parent as ViewGroup)?.RemoveView(h.ItemView);
                AddView(h.ItemView);
                holders.Add(h);
            }
            foreach (var h in old.Skip(count)) h.Position = NoPosition;
        }

        public abstract class Adapter : Java.Lang.Object
        {
            internal readonly List<RecyclerView> Views = new List<RecyclerView>();
            protected Adapter() { }
            protected Adapter(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
            public abstract int ItemCount { get; }
            public virtual int GetItemViewType(int position) => 0;
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            void Changed() { foreach (var v in Views.ToList()) v.RequestBind(); }
            public void NotifyDataSetChanged() => Changed();
            /// <summary>
            /// Each of these notifications rebinds the whole list on the next Bind, whatever
            /// position it names. RecyclerView updates only the affected items and animates them.
            /// </summary>
            public void NotifyItemChanged(int position) => Changed();
            public void NotifyItemInserted(int position) => Changed();
            public void NotifyItemRemoved(int position) => Changed();
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            internal RecyclerView Owner;
            internal int Position = NoPosition;
            protected ViewHolder(Android.Views.View itemView)
            {
                if (itemView == null) throw new Java.Lang.IllegalArgumentException("itemView may not be null");
                ItemView = itemView;
            }
            public Android.Views.View ItemView { get; }
            public int AdapterPosition => Position;
            public int ItemViewType { get; internal set; }
        }

        public abstract class LayoutManager : Java.Lang.Object { }
    }
}

namespace Android.Support.V7.Widget.Helper
{
    /// <summary>Only the namespace is imported by the code.</summary>
    public class ItemTouchHelper : Java.Lang.Object { }
}

namespace Android.Support.V7.Graphics.Drawable
{
    /// <summary>Only the namespace is imported by the code.</summary>
    public class DrawerArrowDrawable : Android.Graphics.Drawables.Drawable { }
}
