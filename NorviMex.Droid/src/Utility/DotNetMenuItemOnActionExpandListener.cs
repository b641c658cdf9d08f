/*
 * Forwards a menu item's action-view expand and collapse callbacks to two .NET events, raised with
 * null arguments. Both callbacks return true, so the expand or collapse always goes ahead.
 */
using System;
using Android.Support.V4.View;
using Android.Views;
using Java.Lang;

namespace NorviMex.Droid.Utility
{
    public class DotNetMenuItemOnActionExpandListener : Java.Lang.Object, MenuItemCompat.IOnActionExpandListener
    {
        public event EventHandler MenuItemActionCollapsed;
        public event EventHandler MenuItemActionExpanded;

        public bool OnMenuItemActionCollapse(IMenuItem item)
        {
            MenuItemActionCollapsed?.Invoke(this, null);
            return true;
        }

        public bool OnMenuItemActionExpand(IMenuItem item)
        {
            MenuItemActionExpanded?.Invoke(this, null);
            return true;
        }
    }
}
