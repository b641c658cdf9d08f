/*
 * An application component whose initialization starts Xamarin Insights with the app context;
 * disposal has nothing to release.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using NorviMex.Common.Application;
using Xamarin;

namespace NorviMex.Droid.PlatformServices
{
	class InsightsReportingComponent : IApplicationComponent
	{
		private readonly Context context;

		public string Name
		{
			get
			{
				return "Insights reporting - Android";
			}
		}

		public InsightsReportingComponent(Context context)
		{
			if (context == null)
			{
				throw new ArgumentNullException(nameof(context));
			}

			this.context = context;
		}

		public Task InitializeAsync()
		{
			// Runs synchronously, and the returned task is already complete.
			Xamarin.Insights.Initialize("YOUR_INSIGHTS_API_KEY", this.context, true);
			return Task.FromResult(0);
		}

		public Task DisposeAsync()
		{
			return Task.FromResult(0);
		}
	}
}
