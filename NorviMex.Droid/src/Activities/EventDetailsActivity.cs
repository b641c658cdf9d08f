using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V7.App;
using Com.Lilarcor.Cheeseknife;
using NorviMex.Common.DataModels;
using NorviMex.Common.Utility.Models;
using NorviMex.Droid.Fragments;
using NorviMex.Droid.Fragments.Specialized;
using Fragment = Android.Support.V4.App.Fragment;

namespace NorviMex.Droid.Activities
{
	/// <summary>
	/// One event's details; its map, notifications, questions and surveys open over them until Back,
	/// its schedule and talks in their own screens.
	/// </summary>
	[Activity(Label = "@string/event_details_activity_title")]
	public class EventDetailsActivity : AppCompatActivity, EventDetailsFragment.INavCallbacks, QuestionFragment.INavCallbacks
	{
		[InjectView(Resource.Id.toolbar)]
		private Android.Support.V7.Widget.Toolbar toolbar;

		private long eventId;

		/// <summary>
		/// Builds the intent that opens the details of an event; the screen fetches the event, so
		/// its follow state is the one of the user logged in then.
		/// </summary>
		public static Intent NewIntent(Context caller, NorviMexEvent selectedEvent)
		{
			return new Intent(caller, typeof(EventDetailsActivity))
				.PutExtra(EventDetailsFragment.EventIdArgument, selectedEvent.Id);
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			// The fragment reads the event id and the parcelled event from its arguments.
			eventId = Intent.GetLongExtra(EventDetailsFragment.EventIdArgument, -1);

			SetContentView(Resource.Layout.GenericFragmentContainer);
			Cheeseknife.Inject(this);
			SetSupportActionBar(toolbar);

			if (savedInstanceState == null)
			{
				var detailsFragment = new EventDetailsFragment { Arguments = Intent.Extras };
				SupportFragmentManager.BeginTransaction().Add(Resource.Id.FragmentContainer, detailsFragment).Commit();
			}
		}

		public void DisplaySchedule()
		{
			StartActivity(EventScheduleActivity.NewIntent(this, eventId));
		}

		public void DisplayMap(double latitude, double longitude, string locationName)
		{
			ShowOverDetails(GoogleMapFragment.NewInstance(latitude, longitude, locationName));
		}

		public void ShowEventNotifications(long eventId)
		{
			ShowOverDetails(EventNotificationsFragment.NewInstance(eventId));
		}

		public void ShowTalkDetails(TalkOverview selectedTalk)
		{
			StartActivity(TalkDetailsActivity.NewIntent(this, selectedTalk.Id));
		}

		/// <summary>
		/// Questions are for the event's followers only.
		/// </summary>
		public void ShowQuestionDetails(Question selectedQuestion, bool userIsSuscribe)
		{
			if (MustFollowFirst(userIsSuscribe))
				return;

			ShowOverDetails(QuestionFragment.NewInstance(selectedQuestion.Id));
		}

		/// <summary>
		/// A survey's questions follow one another, each over the one before; so do they for
		/// followers only.
		/// </summary>
		public void ShowSurveyQuestionDetails(QuestionList selectedQuestion, bool userIsSuscribed)
		{
			if (MustFollowFirst(userIsSuscribed))
				return;

			ShowNextQuestion(this, selectedQuestion);
		}

		/// <summary>
		/// After the last question of a survey, Back is pressed for the user past each of its
		/// questions, to the event.
		/// </summary>
		public void ShowNextQuestion(object sender, QuestionList questionSelect)
		{
			if (questionSelect.QuestionIndex >= questionSelect.Questions.Count())
			{
				for (int shown = 0; shown < questionSelect.QuestionIndex; shown++)
				{
					SupportFragmentManager.PopBackStack();
				}

				return;
			}

			ShowOverDetails(QuestionFragment.NewInstanceForSurvey(questionSelect.QuestionIndex, questionSelect.Questions, questionSelect.UserIsStaff));
		}

		private bool MustFollowFirst(bool userIsSubscribed)
		{
			if (!userIsSubscribed)
			{
				Snackbar.Make(FindViewById(Resource.Id.FragmentContainer), Resource.String.event_details_must_be_subscribed_for_action, Snackbar.LengthLong).Show();
			}

			return !userIsSubscribed;
		}

		private void ShowOverDetails(Fragment fragment)
		{
			SupportFragmentManager.BeginTransaction()
				.Replace(Resource.Id.FragmentContainer, fragment)
				.AddToBackStack(null)
				.Commit();
		}
	}
}
