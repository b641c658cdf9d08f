using System;
using Android.Support.Design.BottomNavigation;
using Android.Support.Design.Widget;

namespace NorviMex.Droid.Utility
{
    public static class BottomNavigationViewHelper
    {
        /// <summary>
        /// Turns off the shift mode of a bottom navigation bar: every item keeps its label and its
        /// place, not only the selected one.
        /// </summary>
        public static void DisableShiftMode(BottomNavigationView view)
        {
            if (view == null)
                throw new ArgumentNullException(nameof(view));

            view.LabelVisibilityMode = LabelVisibilityMode.LabelVisibilityLabeled;
        }
    }
}
