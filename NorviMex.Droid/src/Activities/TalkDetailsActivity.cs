/*
 * Shows one talk and, for a logged-in user, the titles of its questions. A talks loader and a
 * questions loader are started in OnCreate, and OnLoadFinished tells their results apart by
 * response type. Tapping a question hides the detail container and adds a QuestionFragment on the
 * back stack. OnBackPressed shows the details again and restores the title from titleText. The
 * authentication store comes from ServiceLocator.Inject, which runs in OnCreate before the store
 * is read.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Com.Lilarcor.Cheeseknife;
using Ninject;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels;
using NorviMex.Common.DataModels.Enumerations;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.Fragments;
using NorviMex.Droid.Loaders;

namespace NorviMex.Droid.Activities
{
	/// <summary>
	/// One talk: its title, speaker, time, place and description, and for a logged-in user the
	/// questions asked in it; a question opens over the talk until Back.
	/// </summary>
	[Activity(Label = "@string/TalkDetail")]
	public class TalkDetailsActivity : AppCompatActivity, LoaderManager.ILoaderCallbacks
	{
		/// <summary>
		/// Long extra with the talk shown; required.
		/// </summary>
		public const string TalkIdArgument = "TalkIdArgument";

		/// <summary>
		/// Loader ids tell the two loaders apart in OnCreateLoader.
		/// </summary>
		private const int TalksLoaderId = 0;
		private const int QuestionsLoaderId = 1;

		[InjectView(Resource.Id.toolbar)]
		private Android.Support.V7.Widget.Toolbar toolbar;

		[InjectView(Resource.Id.DetailContainer)]
		private View detailContainer;

		[InjectView(Resource.Id.TalkTitleText)]
		private TextView titleText;

		[InjectView(Resource.Id.TalkSpeakerText)]
		private TextView speakerText;

		[InjectView(Resource.Id.TalkDatesText)]
		private TextView datesText;

		[InjectView(Resource.Id.TalkLocationText)]
		private TextView locationText;

		[InjectView(Resource.Id.TalkDescriptionText)]
		private TextView descriptionText;

		[InjectView(Resource.Id.TalkQuestionsList)]
		private LinearLayout questionsList;

		private IAuthenticationStore authStore;

		/// <summary>
		/// Builds the intent that opens the details of a talk.
		/// </summary>
		public static Intent NewIntent(Context caller, long talkId)
		{
			if (caller == null)
			{
				throw new ArgumentNullException(nameof(caller));
			}

			return new Intent(caller, typeof(TalkDetailsActivity)).PutExtra(TalkIdArgument, talkId);
		}

		/// <summary>
		/// Called through ServiceLocator.Inject at the start of OnCreate.
		/// </summary>
		[Inject]
		public void ProvideDependencies(IAuthenticationStore authStore)
		{
			if (authStore == null)
			{
				throw new ArgumentNullException(nameof(authStore));
			}

			this.authStore = authStore;
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			ServiceLocator.Inject(this);

			// A missing id throws, so the -1 default below is never used.
			if (!Intent.HasExtra(TalkIdArgument))
			{
				throw new ArgumentNullException(TalkIdArgument);
			}
			long talkId = Intent.GetLongExtra(TalkIdArgument, -1);

			SetContentView(Resource.Layout.TalkDetails);
			Cheeseknife.Inject(this);
			SetSupportActionBar(toolbar);

			// InitLoader hands back the existing loaders after a recreation. FetchTalk still runs
			// on every OnCreate.
			var talksLoader = (TalksLoader)SupportLoaderManager.InitLoader(TalksLoaderId, null, this);
			var questionsLoader = (QuestionsLoader)SupportLoaderManager.InitLoader(QuestionsLoaderId, null, this);
			talksLoader.FetchTalk(talkId);
			// Questions are answered by users known to the service only; a speaker gets them all, to start them.
			if (authStore.UserIsLoggedIn)
			{
				questionsLoader.FetchQuestionsForTalk(talkId, authStore.CachedProfile.Roles.HasFlag(NorviMexRoles.Speaker));
			}
		}

		/// <summary>
		/// Back closes an open question (the only back stack entry) and shows the talk again.
		/// </summary>
		public override void OnBackPressed()
		{
			// The base pops the open question fragment; with an empty back stack it finishes the
			// activity. The title comes from titleText, which stays empty until the talk has
			// loaded.
			base.OnBackPressed();
			detailContainer.Visibility = ViewStates.Visible;
			Title = titleText.Text;
		}

		public Android.Support.V4.Content.Loader OnCreateLoader(int id, Bundle args)
		{
			if (id == TalksLoaderId)
			{
				return new TalksLoader(this);
			}

			// Every id other than TalksLoaderId gets a QuestionsLoader.
			return new QuestionsLoader(this);
		}

		public void OnLoaderReset(Android.Support.V4.Content.Loader loader)
		{
		}

		public void OnLoadFinished(Android.Support.V4.Content.Loader loader, Java.Lang.Object data)
		{
			// A failed talk load is reported by OnTalkLoaded. A failed questions load is dropped,
			// leaving the list as it was.
			if (data is TalksLoader.Response<Talk> talkResponse)
			{
				OnTalkLoaded(talkResponse);
			}
			else if (data is QuestionsLoader.Response<IEnumerable<Question>> questionsResponse && questionsResponse.Exception == null)
			{
				ShowQuestions(questionsResponse.Response);
			}
		}

		private void OnTalkLoaded(TalksLoader.Response<Talk> talkResponse)
		{
			if (talkResponse.Exception != null)
			{
				Toast.MakeText(this, Resource.String.error_generic_api_service, ToastLength.Long).Show();
				return;
			}

			var talk = talkResponse.Response;
			Title = talk.Title;
			titleText.Text = talk.Title;
			speakerText.Text = talk.SpeakerName;
			// Formatted in the current culture: the start as a short date and time ("g"), the end
			// as a short time only ("t").
			datesText.Text = string.Format("{0} - {1}", talk.StartDate.ToString("g"), talk.EndDate.ToString("t"));
			locationText.Text = talk.Location;
			descriptionText.Text = talk.Description;
		}

		private void ShowQuestions(IEnumerable<Question> questions)
		{
			// Clearing first keeps a repeated load from adding the rows twice.
			questionsList.RemoveAllViews();
			foreach (var question in questions)
			{
				var questionView = new TextView(this) { Text = question.Title, Clickable = true };
				// Each foreach iteration has its own question variable, so every row opens its own
				// question.
				questionView.Click += (sender, args) => ShowQuestion(question);
				questionsList.AddView(questionView);
			}
		}

		private void ShowQuestion(Question question)
		{
			// Hidden so the question fragment shows alone. AddToBackStack lets Back remove it, and
			// OnBackPressed then shows the details again.
			detailContainer.Visibility = ViewStates.Gone;
			SupportFragmentManager.BeginTransaction()
				.Add(Resource.Id.FragmentContainer, QuestionFragment.NewInstance(question.Id))
				.AddToBackStack(null)
				.Commit();
		}
	}
}
