// Stand-in for Xamarin.Insights (crash and usage reporting) for running on desktop .NET: Initialize is accepted and
// nothing is reported anywhere.
using Android.Content;

namespace Xamarin
{
    public static class Insights
    {
        /// <summary>Accepts the key; no report is ever sent.</summary>
        public static void Initialize(string apiKey, Context appContext, bool blockOnStartupCrashes) { }
    }
}
