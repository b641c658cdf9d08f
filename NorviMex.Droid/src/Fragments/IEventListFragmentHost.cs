using NorviMex.Common.DataModels;
using NorviMex.Droid.WorkerFragments;

namespace NorviMex.Droid.Fragments
{
	/// <summary>
	/// What the event list fragments need of their activity. The public list's fetches run in the
	/// host, which hands the responses back to PublicEventsFragment.
	/// </summary>
	public interface IEventListFragmentHost
	{
		/// <summary>
		/// The retained worker fragment that keeps the featured and user event lists.
		/// </summary>
		EventListsWorkerFragment WorkerFragment { get; }

		/// <summary>
		/// Opens the details of the selected event.
		/// </summary>
		void ShowEventDetails (NorviMexEvent selectedEvent);

		/// <summary>
		/// Switches to the public events list.
		/// </summary>
		void ShowPublicEventsList ();

		/// <summary>
		/// Fetches today's public events.
		/// </summary>
		void FetchTodaysPublicEvents ();

		/// <summary>
		/// Fetches up to eventsCount future public events.
		/// </summary>
		void FetchFutureEvents (int eventsCount);

		/// <summary>
		/// Fetches up to eventsCount past public events.
		/// </summary>
		void FetchPastEvents (int eventsCount);
	}
}
