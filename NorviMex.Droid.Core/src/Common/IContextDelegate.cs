/*
 * Exposes only the Context resource lookups that AndroidAccountAuthStore uses.
 */
namespace NorviMex.Droid.Core.Common
{
    using System;

    using Android.Content;
    using Android.Content.Res;

    public interface IContextDelegate
    {
        Resources Resources { get; }

        String GetString(int resourceId);
    }
}
