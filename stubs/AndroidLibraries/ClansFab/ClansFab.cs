// Stand-in for Clans.Fab (the Xamarin binding of the FloatingActionButton library by Clans) for running on desktop
// .NET: the menu keeps its open state and raises MenuToggle; its menu button is a child that opens and closes it
// (or calls the menu-button click listener), and its icon is a separate image view.
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Clans.Fab
{
    /// <summary>A floating action button, alone or as an item of a FloatingActionMenu.</summary>
    public class FloatingActionButton : ImageButton
    {
        public FloatingActionButton(Context context) : base(context) { }
        public FloatingActionButton(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>The label shown beside the button in a menu.</summary>
        public string LabelText { get; set; }

        /// <summary>Hides the button (and its label) inside its menu.</summary>
        public void HideButtonInMenu(bool animate) { Visibility = ViewStates.Gone; }
    }

    /// <summary>A menu button that opens and closes a column of floating action buttons.</summary>
    public class FloatingActionMenu : ViewGroup
    {
        readonly FloatingActionButton menuButton;
        View.IOnClickListener menuButtonClickListener;
        bool opened, closeOnTouchOutside;

        public FloatingActionMenu(Context context) : this(context, null) { }
        public FloatingActionMenu(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            menuButton = new FloatingActionButton(context);
            MenuIconView = new ImageView(context);
            AddView(menuButton);
            AddView(MenuIconView);
            menuButton.Click += (s, e) =>
            {
                if (menuButtonClickListener != null) menuButtonClickListener.OnClick(menuButton);
                else Toggle(true);
            };
        }

        /// <summary>The icon drawn on the menu button.</summary>
        public ImageView MenuIconView { get; }

        /// <summary>Raised when the menu opens or closes.</summary>
        public event EventHandler<MenuToggleEventArgs> MenuToggle;

        public void Open(bool animate) => SetOpened(true);
        public void Close(bool animate) => SetOpened(false);
        public void Toggle(bool animate) => SetOpened(!opened);
        public void SetClosedOnTouchOutside(bool close) { closeOnTouchOutside = close; }

        /// <summary>The listener then gets the menu button's clicks instead of the menu toggling itself.</summary>
        public void SetOnMenuButtonClickListener(View.IOnClickListener clickListener) { menuButtonClickListener = clickListener; }

        void SetOpened(bool value)
        {
            if (opened == value) return;
            opened = value;
            MenuToggle?.Invoke(this, new MenuToggleEventArgs(value));
        }

        public class MenuToggleEventArgs : EventArgs
        {
            public MenuToggleEventArgs(bool opened) { Opened = opened; }
            public bool Opened { get; }
        }
    }
}
