/*
 * Splits the swipe layout's single refresh callback into two .NET events: a pull at the top raises
 * RefreshRequestedUp and a pull at the bottom raises RefreshRequestedDown. Any other direction
 * value throws InvalidOperationException.
 */
using System;
using OrangeGangsters.Swipy;
using Java.Lang;

namespace NorviMex.Droid.Utility
{
    public class DotNetOnRefreshListener : Java.Lang.Object, SwipyRefreshLayout.IOnRefreshListener
    {
        public event EventHandler RefreshRequestedUp;
        public event EventHandler RefreshRequestedDown;

        public void OnRefresh(SwipyRefreshLayoutDirection refreshDirection)
        {
            if (refreshDirection == SwipyRefreshLayoutDirection.Bottom)
            {
                RefreshRequestedDown?.Invoke(this, null);
            }
            else if (refreshDirection == SwipyRefreshLayoutDirection.Top)
            {
                RefreshRequestedUp?.Invoke(this, null);
            }
            else
            {
                throw new InvalidOperationException("Unknown refresh direction received");
            }
        }
    }
}
