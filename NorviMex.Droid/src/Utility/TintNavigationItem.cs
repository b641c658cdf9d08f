using System;
using Android.Support.Design.Widget;

namespace NorviMex.Droid.Utility
{
    public static class TintNavigationItem
    {
        /// <summary>
        /// Tints one item of a bottom navigation bar (by its position) as the bar tints its checked
        /// item.
        /// </summary>
        public static void Tint(BottomNavigationView view, int itemIndex)
        {
            if (view == null)
                throw new ArgumentNullException(nameof(view));

            view.Menu.GetItem(itemIndex).SetChecked(true);
        }
    }
}
