using Android.Support.V4.App;

namespace NorviMex.Droid.Activities.Contents
{
	/// <summary>
	/// Finds an activity's retained headless worker by its type name, or adds a new one.
	/// </summary>
	internal static class ContentWorkers
	{
		internal static TWorker Find<TWorker>(FragmentActivity activity) where TWorker : Fragment, new()
		{
			var worker = activity.SupportFragmentManager.FindFragmentByTag(typeof(TWorker).Name) as TWorker;
			if (worker == null)
			{
				worker = new TWorker();
				activity.SupportFragmentManager.BeginTransaction().Add(worker, typeof(TWorker).Name).Commit();
			}

			return worker;
		}
	}
}
