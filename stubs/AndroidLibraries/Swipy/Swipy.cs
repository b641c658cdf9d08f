// Stand-in for OrangeGangsters.Swipy (the SwipyRefreshLayout library, Java package
// com.brariren.github.swipyrefreshlayout.library, whose type registrations are in Java.Interop) for running on desktop .NET:
// the layout keeps Refreshing and Direction (app:srl_direction of a layout, else Top); a swipe (SwipyStandIn.Swipe,
// as no finger is here) in an allowed direction starts refreshing and tells the listener and the Refresh event.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace OrangeGangsters.Swipy
{
    [Register("com/brariren/github/swipyrefreshlayout/library/SwipyRefreshLayout", DoNotGenerateAcw = true)]
    public class SwipyRefreshLayout : ViewGroup
    {
        IOnRefreshListener listener;

        public SwipyRefreshLayout(Context context) : base(context) { }
        public SwipyRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var direction = attrs?.GetAttributeValue("http://schemas.android.com/apk/res-auto", "srl_direction");
            if (direction == "bottom") Direction = SwipyRefreshLayoutDirection.Bottom;
            else if (direction == "both") Direction = SwipyRefreshLayoutDirection.Both;
        }

        /// <summary>Whether the refresh indicator shows.</summary>
        public bool Refreshing { get; set; }

        /// <summary>The swipe directions that refresh: Top, Bottom or Both.</summary>
        public SwipyRefreshLayoutDirection Direction { get; set; } = SwipyRefreshLayoutDirection.Top;

        public void SetOnRefreshListener(IOnRefreshListener listener) { this.listener = listener; }

        /// <summary>Raised when a swipe starts a refresh.</summary>
        public event EventHandler<RefreshEventArgs> Refresh;

        internal void OnSwipe(SwipyRefreshLayoutDirection direction)
        {
            if (Refreshing || !Enabled || (Direction != SwipyRefreshLayoutDirection.Both && Direction != direction)) return;
            Refreshing = true;
            listener?.OnRefresh(direction);
            Refresh?.Invoke(this, new RefreshEventArgs(direction));
        }

        public interface IOnRefreshListener : IJavaObject
        {
            void OnRefresh(SwipyRefreshLayoutDirection direction);
        }

        public class RefreshEventArgs : EventArgs
        {
            public RefreshEventArgs(SwipyRefreshLayoutDirection direction) { Direction = direction; }
            public SwipyRefreshLayoutDirection Direction { get; }
        }
    }

    /// <summary>A swipe direction (a Java enum).</summary>
    [Register("com/brariren/github/swipyrefreshlayout/library/SwipyRefreshLayoutDirection", DoNotGenerateAcw = true)]
    public sealed class SwipyRefreshLayoutDirection : Java.Lang.Object
    {
        readonly string name;
        SwipyRefreshLayoutDirection(string name) { this.name = name; }
        public static SwipyRefreshLayoutDirection Top { get; } = new SwipyRefreshLayoutDirection("TOP");
        public static SwipyRefreshLayoutDirection Bottom { get; } = new SwipyRefreshLayoutDirection("BOTTOM");
        public static SwipyRefreshLayoutDirection Both { get; } = new SwipyRefreshLayoutDirection("BOTH");
        public override string ToString() => name;
    }

    /// <summary>The library's build constants class; nothing of it is used.</summary>
    [Register("com/brariren/github/swipyrefreshlayout/library/BuildConfig", DoNotGenerateAcw = true)]
    public sealed class BuildConfig : Java.Lang.Object { }

    /// <summary>Not library API: the finger a host program or test lacks.</summary>
    public static class SwipyStandIn
    {
        /// <summary>Swipes the layout in the direction: if that direction is allowed and it is not refreshing already,
        /// it starts refreshing and the listener and the Refresh event are told.</summary>
        public static void Swipe(SwipyRefreshLayout layout, SwipyRefreshLayoutDirection direction) => layout.OnSwipe(direction);
    }
}

namespace OrangeGangsters.Swipy.Interfaces
{
    /// <summary>The app imports this namespace and uses nothing of it; this marker makes the namespace exist.</summary>
    internal static class NamespaceMarker { }
}
