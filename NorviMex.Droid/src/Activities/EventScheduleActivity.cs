using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Widget;
using Com.Lilarcor.Cheeseknife;
using NorviMex.Common.DataModels;
using NorviMex.Droid.Activities.Contents;
using NorviMex.Droid.Adapters;
using NorviMex.Droid.Fragments.Schedule;
using NorviMex.Droid.WorkerFragments;

namespace NorviMex.Droid.Activities
{
	/// <summary>
	/// The schedule of one event: pills choose among its agendas, whose talks are listed below them;
	/// the first agenda is chosen at the start, and a talk opens its details.
	/// </summary>
	[Activity(Label = "@string/nav_schedule")]
	public class EventScheduleActivity : AppCompatActivity, IScheduleFragmentHost
	{
		/// <summary>
		/// Long extra with the event whose schedule is shown; required.
		/// </summary>
		public const string EventIdArgument = "EventIdArgument";

		[InjectView(Resource.Id.toolbar)]
		private Android.Support.V7.Widget.Toolbar toolbar;

		[InjectView(Resource.Id.PillsRecyclerView)]
		private RecyclerView pillsView;

		private long eventId;
		private PillsScheduleAdapter pillsAdapter;
		private IDisposable agendasSubscription;
		private bool agendaShown;

		/// <summary>
		/// Builds the intent that opens the schedule of an event.
		/// </summary>
		public static Intent NewIntent(Context caller, long eventId)
		{
			if (caller == null)
			{
				throw new ArgumentNullException(nameof(caller));
			}

			return new Intent(caller, typeof(EventScheduleActivity)).PutExtra(EventIdArgument, eventId);
		}

		public ScheduleWorkerFragment WorkerFragment { get; private set; }

		public ScheduleDetailWorkerFragment WorkerFragmentDetail { get; private set; }

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			if (!Intent.HasExtra(EventIdArgument))
			{
				throw new ArgumentNullException(EventIdArgument);
			}
			eventId = Intent.GetLongExtra(EventIdArgument, -1);

			SetContentView(Resource.Layout.EventScheduleContainer);
			Cheeseknife.Inject(this);
			SetSupportActionBar(toolbar);

			WorkerFragment = ContentWorkers.Find<ScheduleWorkerFragment>(this);
			WorkerFragmentDetail = ContentWorkers.Find<ScheduleDetailWorkerFragment>(this);

			pillsAdapter = new PillsScheduleAdapter(this);
			pillsAdapter.AgendaSelected += (sender, agenda) => ShowAgenda(agenda);
			pillsView.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Horizontal, false));
			pillsView.SetAdapter(pillsAdapter);

			agendasSubscription = WorkerFragment.GetEventSchedule(eventId).Subscribe(OnAgendaArrived, OnAgendasError, OnAgendasCompleted);
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			agendasSubscription?.Dispose();
		}

		public void ShowTalkDetails(TalkOverview selectedTalk)
		{
			StartActivity(TalkDetailsActivity.NewIntent(this, selectedTalk.Id));
		}

		public void ChangeTitle(string title)
		{
			Title = title;
		}

		private void OnAgendaArrived(Agenda agenda)
		{
			pillsAdapter.AddAgenda(agenda);

			// The first pill starts selected, so its agenda is the one shown first.
			if (!agendaShown)
			{
				agendaShown = true;
				ShowAgenda(agenda);
			}
		}

		private void OnAgendasError(Exception error)
		{
			Toast.MakeText(this, Resource.String.error_generic_api_service, ToastLength.Long).Show();
		}

		private void OnAgendasCompleted()
		{
			// An event without agendas has no schedule.
			if (!agendaShown)
			{
				Toast.MakeText(this, Resource.String.no_schedule_available, ToastLength.Long).Show();
			}
		}

		private void ShowAgenda(Agenda agenda)
		{
			ChangeTitle(agenda.Title);
			SupportFragmentManager.BeginTransaction()
				.Replace(Resource.Id.FragmentContainer, ScheduleDetailFragment.NewInstance(eventId, agenda.Id))
				.Commit();
		}
	}
}
