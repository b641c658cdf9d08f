/*
 * Shows one question on Android, either alone or as one step of a survey, and lets the user answer
 * it, watch its countdown, view results and, when allowed, activate it. The question id comes from
 * the fragment arguments, and the data is fetched through one QuestionsLoader. That loader reports
 * every result through OnLoadFinished, which passes it to the question, submission or
 * status-toggle handler by response type. Views are rebuilt for the question type, and the form is
 * switched on or off in one place: UpdateFormStatus raises FormEnabledChangeRequested, and each
 * rendered piece has subscribed to that event. A one-second countdown loop, cancelled through
 * timerCts, ends the answering window and then shows the results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using MikePhil.Charting.Charts;
using MikePhil.Charting.Components;
using MikePhil.Charting.Data;
using MikePhil.Charting.Formatter;
using MikePhil.Charting.Highlight;
using MikePhil.Charting.Interfaces.Datasets;
using Ninject;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels;
using NorviMex.Common.DataModels.Enumerations;
using NorviMex.Common.Utility.Models;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.Loaders;
using NorviMex.Droid.Utility;
using NorviMex.Droid.ViewModels;

namespace NorviMex.Droid.Fragments
{
	public class QuestionFragment : Fragment, LoaderManager.ILoaderCallbacks
	{
		public const string QuestionIndexArgument = "QuestionIndexArgument";
		public const string QuestionIdArgument = "QuestionIdArgument";
		public const string QuestionIdListArgument = "QuestionIdListArgument";
		public const string QuestionIsOfSurvey = "QuestionIsOfSurvey";
		public const string QuestionUserIsStaff = "QuestionUserIsStaff";

		/// <summary>
		/// Set from the attached context with an as-cast, so it is null when the host does not
		/// implement INavCallbacks; NextAnswer uses it only in survey mode.
		/// </summary>
		private INavCallbacks navCallbacks;

		/// <summary>
		/// Raised only by UpdateFormStatus with the computed enabled flag; handlers are added by
		/// OnQuestionLoaded, CreateAnswerViews and RenderTextualAnswer, and each one shows, hides
		/// or enables its own views.
		/// </summary>
		private event EventHandler<bool> FormEnabledChangeRequested;

		enum Loaders
		{
			Question = 0
		}

		/// <summary>
		/// Holds the submission-in-progress flag; it is saved as a parcelable so the form stays
		/// disabled after a configuration change during a submit.
		/// </summary>
		UiState uiState;

		long questionId;
		int questionIndex;
		long[] questionIdList;
		bool inSurveyMode;
		bool userIsStaff;
		bool userIsAdmin;

		//UI & data
		Question question;

		ScrollView rootContainer;

		View loaderContainer;

		View errorContainer;
		TextView errorMessageText;
		TextView errorActionText;

		TextView questionTitleText;

		TextView questionTypeText;
		TextView questionDescriptionText;

		TextView expirationTimeText;

		Button submitAnswerButton;
		Button nextAnswerButton;

		ProgressBar answerSubmissionProgress;
		TextView answersErrorMessageText;

		LinearLayout answerOptionsContainer;

		ViewGroup answerTimeContainer;

		ViewGroup adminAreaContainer;
		Button toggleStatusButton;
		ProgressBar adminOpProgress;

		BarChart questionBarChart;

		QuestionsLoader questionsLoader;

		NorviMexProfile userProfile;
		bool questionExpired;

		IMenuItem refreshMenuItem;
		private bool questionLoaded;
		private IAuthenticationStore authStore;

		string textualAnswer;
		/// <summary>
		/// One flag per possible answer, in the same order as question.PossibleAnswers, so the
		/// submit and finish handlers can Zip them by position; it is replaced each time
		/// CreateAnswerViews is enumerated.
		/// </summary>
		bool[] optionsSelected = new bool[] { };
		/// <summary>
		/// Cancels the running countdown loop in SetupTimer; ReloadQuestion and OnDestroy cancel
		/// it, and SetupTimer replaces it each time.
		/// </summary>
		CancellationTokenSource timerCts;
		/// <summary>
		/// Created only when a submission result arrives before the question is loaded;
		/// OnQuestionLoaded completes and clears it so OnAnswerSubmissionFinished can resume.
		/// </summary>
		TaskCompletionSource<int> questionReadyTCS;

		/// <summary>
		/// Builds the standalone form: no id list, survey flag false and the staff flag passed as
		/// true.
		/// </summary>
		internal static QuestionFragment NewInstance(long questionId)
		{
			var fragment = new QuestionFragment();
			var args = new Bundle();

			args.PutLong(QuestionIdArgument, questionId);
			args.PutBoolean(QuestionIsOfSurvey, false);
			args.PutBoolean(QuestionUserIsStaff, true);
			fragment.Arguments = args;

			return fragment;
		}

		/// <summary>
		/// Builds a survey step; questionIndex must be a valid position in listQuestionId, since
		/// OnCreate indexes the array with it to pick the question id.
		/// </summary>
		internal static QuestionFragment NewInstanceForSurvey(int questionIndex, IEnumerable<long> listQuestionId, bool isStaff)
		{
			var fragment = new QuestionFragment();
			var args = new Bundle();

			args.PutInt(QuestionIndexArgument, questionIndex);
			args.PutLongArray(QuestionIdListArgument, listQuestionId.ToArray());
			args.PutBoolean(QuestionIsOfSurvey, true);
			args.PutBoolean(QuestionUserIsStaff, isStaff);
			fragment.Arguments = args;

			return fragment;
		}

		public override void OnAttach(Android.Content.Context context)
		{
			base.OnAttach(context);

			// The as-cast yields null instead of throwing when the context does not implement the
			// interface.
			navCallbacks = context as INavCallbacks;

			if (navCallbacks == null && inSurveyMode)
			{
				throw new InvalidOperationException("This fragment needs to be attached to an INavCallbacks implementation in survey mode");
			}
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			ServiceLocator.Inject(this);

			// Survey mode decides where the question id comes from: the id list plus an index, or
			// a single id argument.
			inSurveyMode = Arguments.GetBoolean(QuestionIsOfSurvey);

			if (inSurveyMode)
			{
				questionIdList = (Arguments?.GetLongArray(QuestionIdListArgument));
				questionIndex = Arguments.GetInt(QuestionIndexArgument);
				questionId = questionIdList[questionIndex];
			}
			else
			{
				questionIdList = new long[] { };
				// A missing argument reads back as the -1 default, which is then rejected, so a
				// standalone fragment must always be given an id.
				questionId = (Arguments?.GetLong(QuestionIdArgument, -1)) ?? -1;

				if (questionId == -1)
				{
					throw new ArgumentException(
						$"Missing {QuestionIdArgument} argument"
					);
				}
			}

			// A question saved by OnSaveInstanceState is restored here, so OnStart can render it
			// again without a new fetch.
			question = (savedInstanceState?.GetParcelable("question") as ParcelableNorviMexQuestion)?.PackedQuestion;

			var questionLoaderId = (int)Loaders.Question;
			// InitLoader returns the existing loader for this id if the LoaderManager already has
			// one, so results still pending from before a configuration change reach this
			// instance.
			questionsLoader = (QuestionsLoader)LoaderManager.InitLoader(
				questionLoaderId, null, this
			);

			uiState = savedInstanceState?.GetParcelable("uiState") as UiState;

			if (uiState == null)
			{
				uiState = new UiState();
			}

			HasOptionsMenu = true;

			// authStore is set by ServiceLocator.Inject above, so this must run after injection.
			userProfile = authStore.CachedProfile;

			bool passedUserIsStaff = Arguments.GetBoolean(QuestionUserIsStaff);
			// Admin status comes from the cached profile's role flags; admins count as staff even
			// when the survey argument said otherwise.
			userIsAdmin = new[] { NorviMexRoles.Admin }.Any(role => userProfile.Roles.HasFlag(role));
			userIsStaff = passedUserIsStaff || userIsAdmin;
		}

		[Inject]
		public void InjectDependencies(IAuthenticationStore authStore)
		{
			if (authStore == null)
				throw new ArgumentNullException(nameof(authStore));

			this.authStore = authStore;
		}

		public override void OnResume()
		{
			base.OnResume();

			Activity.Title = GetString(Resource.String.title_fragment_question);
		}

		public override void OnSaveInstanceState(Bundle outState)
		{
			base.OnSaveInstanceState(outState);

			if (question != null)
			{
				outState.PutParcelable(
					"question",
					question.AsParcelable()
				);
			}

			// Always saved, even when no question is loaded, so the submission flag survives
			// recreation.
			outState.PutParcelable("uiState", uiState);
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var fragmentRoot = inflater.Inflate(Resource.Layout.fragment_question, container, false);

			return fragmentRoot;
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			//Associate views
			rootContainer = view.FindViewById<ScrollView>(
				Resource.Id.qf_root
			);

			loaderContainer = view.FindViewById(
				Resource.Id.qf_loader_root
			);

			errorContainer = view.FindViewById(
				Resource.Id.qf_error_root
			);

			errorActionText = view.FindViewById<TextView>(
				Resource.Id.qf_error_root_retry
			);

			errorMessageText = view.FindViewById<TextView>(
				Resource.Id.qf_error_root_main
			);

			questionTitleText = view.FindViewById<TextView>(
				Resource.Id.qf_title_1
			);

			questionTypeText = view.FindViewById<TextView>(
				Resource.Id.qf_title_2
			);

			questionDescriptionText = view.FindViewById<TextView>(
				Resource.Id.qf_title_3
			);

			expirationTimeText = view.FindViewById<TextView>(
				Resource.Id.qf_expiration_time_display
			);

			answerTimeContainer = view.FindViewById<ViewGroup>(
				Resource.Id.qf_expiration_time_root
			);

			adminAreaContainer = view.FindViewById<ViewGroup>(
				Resource.Id.qf_admin_root
			);

			toggleStatusButton = view.FindViewById<Button>(
				Resource.Id.qf_admin_toggle_status
			);

			adminOpProgress =  view.FindViewById<ProgressBar>(
				Resource.Id.qf_admin_toggle_progress
			);

			answerSubmissionProgress = view.FindViewById<ProgressBar>(
				Resource.Id.qf_answer_submitting_progress
			);

			answerOptionsContainer = view.FindViewById<LinearLayout>(
				Resource.Id.qf_answers_root
			);

			answersErrorMessageText = view.FindViewById<TextView>(
				Resource.Id.qf_answer_error_label
			);

			submitAnswerButton = view.FindViewById<Button>(
				Resource.Id.qf_button_submit
			);

			questionBarChart = view.FindViewById<BarChart>(
				Resource.Id.qf_bar_chart
			);

			nextAnswerButton = view.FindViewById<Button>(
				Resource.Id.qf_button_next
			);

			//Associate events
			errorActionText.Click += (s, e) => ReloadQuestion();

			submitAnswerButton.Click += OnAnswerSubmissionRequested;
			toggleStatusButton.Click += OnQuestionStatusToggleRequested;
			nextAnswerButton.Click += NextAnswer;

			//Set nextAnswerButton text depending on if current question is last question or not
			if(questionIdList?.Length > 0 && questionId.Equals(questionIdList[questionIdList.Length-1]))
			{
				nextAnswerButton.Text = Context.GetText(Resource.String.next_btn_text_no_question);
			}
		}

		public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
		{
			base.OnCreateOptionsMenu(menu, inflater);

			inflater.Inflate(Resource.Menu.question_fragment_menu, menu);
			refreshMenuItem = menu.FindItem(Resource.Id.qmenu_refresh);
			// Refresh is shown only after a question has loaded; OnQuestionLoaded makes it visible
			// later if the menu was built first.
			refreshMenuItem.SetVisible(questionLoaded);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			var selectedItemId = item.ItemId;

			switch (selectedItemId)
			{
				case Resource.Id.qmenu_refresh:
					ReloadQuestion();
					return true;

				default:
					return base.OnOptionsItemSelected(item);
			}
		}

		public override void OnStart()
		{
			base.OnStart();

			// With no saved question a fetch starts; otherwise the restored question is wrapped in
			// a SingleQuestion response and takes the same path as a fresh load.
			if (question == null)
			{
				ReloadQuestion();
			}
			else
			{
				var restoredResponse = new QuestionsLoader.Response<Question>(
					QuestionsLoader.ResultType.SingleQuestion,
					question
				);

				OnQuestionLoaded(restoredResponse);
			}
		}

		/// <summary>
		/// Shows only the loading view and cancels any running countdown before fetching, so an old
		/// timer loop stops updating the views the reloaded question will use.
		/// </summary>
		void ReloadQuestion()
		{
			rootContainer.Visibility = ViewStates.Gone;
			errorContainer.Visibility = ViewStates.Gone;
			loaderContainer.Visibility = ViewStates.Visible;

			timerCts?.Cancel();

			questionsLoader.FetchQuestion(questionId);
		}

		void OnQuestionLoaded(QuestionsLoader.Response<Question> questionResponse)
		{
			if (questionResponse == null)
				throw new ArgumentNullException(nameof(questionResponse));

			// Failures show the error view, whose retry text calls ReloadQuestion; the question
			// fields are left unchanged.
			loaderContainer.Visibility = ViewStates.Gone;

			if (questionResponse.Exception != null)
			{
				errorContainer.Visibility = ViewStates.Visible;
				return;
			}

			question = questionResponse.Response;
			questionLoaded = true;
			questionBarChart.Visibility = ViewStates.Gone;
			submitAnswerButton.Visibility = ViewStates.Visible;

			if (!inSurveyMode)
			{
				nextAnswerButton.Visibility = ViewStates.Gone;
			}
			else
			{
				// Finds the position of the current id in the survey list, falling back to 0; for
				// example, the id at position 2 of a five-id list gives a title ending in 3 and 5.
				var questionPosition = questionIdList.Select((id, pos) => new { Id = id, Position = pos })
					.FirstOrDefault(x => x.Id == questionId)?.Position;

				if (!questionPosition.HasValue)
				{
					questionPosition = 0;
				}

				Activity.Title = $"{GetString(Resource.String.title_fragment_question)} {questionPosition + 1} {Context.GetText(Resource.String.title_fragment_question_of)} {questionIdList.Count()}";
			}

			question = questionResponse.Response;

			if (question.UserCanManageQuestion)
			{
				if (!question.IsActive)
				{
					toggleStatusButton.Text = GetString(Resource.String.question_toggle_status_action_start);

					// When a status toggle is still in progress the button stays disabled until
					// OnQuestionStatusToggleCompleted re-enables it.
					if (questionsLoader.IsTogglingStatus)
					{
						//We are waiting for the response to the toggle
						adminOpProgress.Visibility = ViewStates.Gone;
						toggleStatusButton.Enabled = false;
					}
					else
					{
						//We are *not* waiting for the response to the toggle
						adminOpProgress.Visibility = ViewStates.Invisible;
						toggleStatusButton.Enabled = true;
					}
				}
				else
				{
					// An active question cannot be toggled from here, so the toggle button is
					// hidden and only inactive questions offer the start action.
					toggleStatusButton.Visibility = ViewStates.Gone;
				}

				adminAreaContainer.Visibility = ViewStates.Visible;

				//Doesn't make sense to end a survey question
				if (inSurveyMode)
				{
					toggleStatusButton.Visibility = ViewStates.Gone;
				}
			}
			else
			{
				adminAreaContainer.Visibility = ViewStates.Gone;
			}

			questionTitleText.Text = question.Title;
			questionDescriptionText.Text = question.Description;

			switch (question.Type.Id)
			{
				case Question.MultipleSelection:
					questionTypeText.Text = GetString(Resource.String.question_type_multiple);

					RenderSelectionAnswers();

					break;

				case Question.SingleSelection:
					questionTypeText.Text = GetString(Resource.String.question_type_single);

					RenderSelectionAnswers();

					break;

				case Question.Textual:
					questionTypeText.Text = GetString(Resource.String.question_type_textual);

					RenderTextualAnswer();
					break;
			}

			// Added on each load; it shows the submit button and error label only while the form
			// is enabled, and in survey mode shows the next button instead while it is disabled.
			FormEnabledChangeRequested += (sender, formEnabled) =>
			{
				var viewState = formEnabled ? ViewStates.Visible : ViewStates.Gone;

				submitAnswerButton.Visibility = viewState;

				if (inSurveyMode)
				{
					nextAnswerButton.Visibility = !formEnabled ? ViewStates.Visible : ViewStates.Gone;
				}

				answersErrorMessageText.Visibility = viewState;
			};

			// Must follow the type-specific rendering, because those methods add the handlers that
			// enable or disable the inputs.
			UpdateFormStatus();

			// Answerable questions get a countdown; for the others, results are shown at once
			// outside survey mode or to staff.
			if (question.UserCanAnswerQuestion)
			{
				SetupTimer();
			}
			else
			{
				if (!inSurveyMode || userIsStaff)
				{
					//Setup bar chart to show current results
					RenderChart();
				}

				//Hide timer
				answerTimeContainer.Visibility = ViewStates.Gone;
			}

			rootContainer.Visibility = ViewStates.Visible;

			//Some menu items might not have been rendered in a previous call to OnCreateOptionsMenu if the
			//question wasn't loaded prior to this yet.
			refreshMenuItem?.SetVisible(true);

			// Completes the wait in OnAnswerSubmissionFinished when a submission result arrived
			// before the question loaded.
			if (questionReadyTCS != null)
			{
				questionReadyTCS.SetResult(0);
				questionReadyTCS = null;
			}
		}

		void UpdateFormStatus()
		{
			if (question == null)
			{
				throw new InvalidOperationException(
					$"{nameof(question)} is null. Did you call {nameof(UpdateFormStatus)} too soon?"
				);
			}

			// The form is open only when every condition holds; for example, an active, answerable
			// question with no posted text, no selected answers, no submit in progress and time
			// left enables it, and any earlier answer or expiry closes it.
			var enableForm = question.IsActive
				&& question.UserCanAnswerQuestion
				&& !questionExpired
				&& !uiState.IsSubmittingAnswer
				&& string.IsNullOrEmpty(question.PostedTextAnswer)
				&& !question.SelectedAnswers.Any();

			FormEnabledChangeRequested?.Invoke(this, enableForm);
		}

		void RenderSelectionAnswers()
		{
			var questionType = question.Type.Id;

			switch (questionType)
			{
				case Question.MultipleSelection:
					submitAnswerButton.Text = GetString(Resource.String.question_submit_multiple_action);
					break;
				case Question.SingleSelection:
					submitAnswerButton.Text = GetString(Resource.String.question_submit_answer_action);
					break;
			}

			// Answer rows are inflated with no parent and added to answerOptionsContainer below.
			var layoutInflater = LayoutInflater.FromContext(Activity);

			//Setup choices
			IEnumerable<View> viewsToAdd;
			// A question with no possible answers gets a single placeholder row and no submit
			// button; in survey mode the next button stays so the user can move on.
			if (!question.PossibleAnswers.Any())
			{
				//Has no answers
				submitAnswerButton.Visibility = ViewStates.Gone;

				if (inSurveyMode)
				{
					nextAnswerButton.Visibility = ViewStates.Visible;
				}

				var noneAnswer = layoutInflater.Inflate(Resource.Layout.answer_item_option_none, null, false);
				viewsToAdd = new[] { noneAnswer };
			}
			else
			{
				// CreateAnswerViews is an iterator, so its body, including the reset of
				// optionsSelected and the event subscription, runs only when the loop below
				// enumerates it.
				viewsToAdd = CreateAnswerViews(question.PossibleAnswers, layoutInflater);
			}

			answerOptionsContainer.RemoveAllViews();

			foreach (var mergedAnswerView in viewsToAdd)
			{
				answerOptionsContainer.AddView(mergedAnswerView);
			}
		}

		IEnumerable<View> CreateAnswerViews(IEnumerable<Answer> answers, LayoutInflater layoutInflater)
		{
			// Sized to the answer count so each switch writes to its own slot.
			optionsSelected = new bool[answers.Count()];
			int[] answerColors = Resources.GetIntArray(Resource.Array.answer_indicator_colors);
			// Once the user has answered, or cannot answer, the switches are locked and only the
			// chosen answers keep their chart colours.
			var useDefaultColors = question.SelectedAnswers.Any() || !question.UserCanAnswerQuestion;
			// The colour int is written as eight hex digits for ParseColor, for example 0xFF2196F3
			// becomes "#FF2196F3".
			Func<int, Color> parseColor = intColorValue => Color.ParseColor($"#{intColorValue.ToString("X8")}");
			int answerColorIndex = 0;
			// Hands out palette colours in turn and wraps around; with three colours, answers A to
			// E get colours 0, 1, 2, 0, 1.
			Func<Color> nextAnswerColor = () =>
			{
				var answerColor = answerColors[answerColorIndex++];

				if (answerColorIndex >= answerColors.Length)
				{
					answerColorIndex = 0;
				}

				return parseColor(answerColor);
			};

			//Selection para grupo
			var answerSwitches = new List<Switch>();

			// Unchecks every switch except the one just turned on; the single-selection handler
			// uses it so at most one answer is checked.
			var disableOtherSwitches = new Action<Switch>(sourceSwitch => {
				foreach (var answerSwitch in answerSwitches.Where(
					x => x != sourceSwitch)
				)
				{
					answerSwitch.Checked = false;
				}
			});

			// Lets UpdateFormStatus lock or unlock every answer switch of this render at once.
			FormEnabledChangeRequested += (sender, formEnabled) =>
			{
				foreach(var answerSwitch in answerSwitches)
				{
					answerSwitch.Enabled = formEnabled;
				}
			};

			Func<Color> defaultColor = () =>
			{
				var colorInt = ContextCompat.GetColor(Activity, Resource.Color.answer_selection_default);
				return parseColor(colorInt);
			};

			// Labels start at character code 65, so the first answer is A, the second B, matching
			// the chart's x-axis labels.
			var writeAnswerLabelIndex = 65; // A
			var answerIndex = 0;
			foreach (var answer in answers)
			{
				var answerView = layoutInflater.Inflate(Resource.Layout.answer_item_option_selection, null, false);

				//Generate chart color
				var chartCircle = new ShapeDrawable(new OvalShape());
				chartCircle.Paint.Color = nextAnswerColor();

				//Set label
				var label = answerView.FindViewById<TextView>(Resource.Id.answer_srcs_option_index);
				label.Text = ((char)writeAnswerLabelIndex++).ToString();
				label.Background = chartCircle;

				//Pull actual selection view
				var answerSwitch = answerView.FindViewById<Switch>(
					Resource.Id.answer_srcs_option_switch
				);

				if (useDefaultColors)
				{
					answerSwitch.Enabled = false;

					if (!question.SelectedAnswers.Contains(answer.Id))
					{
						chartCircle.Paint.Color = defaultColor();
					}
				}

				// Answers saved earlier are shown checked; this sets Checked before the
				// CheckedChange handler below is attached.
				if (question.SelectedAnswers.Contains(answer.Id))
				{
					answerSwitch.Checked = true;
				}

				answerSwitches.Add(answerSwitch);

				// The position is copied into a local variable so each handler writes its own slot
				// in optionsSelected.
				var currentAnswerIndex = answerIndex++;

				answerSwitch.CheckedChange += (s, e) =>
				{
					if (question.Type.Id == Question.SingleSelection && e.IsChecked)
					{
						disableOtherSwitches(answerSwitch);
					}

					optionsSelected[currentAnswerIndex] = e.IsChecked;
				};

				var answerTextLabel = answerView.FindViewById<TextView>(
					Resource.Id.answer_srcs_option_text
				);

				answerTextLabel.Text = answer.Text;

				yield return answerView;
			}
		}

		void RenderTextualAnswer()
		{
			submitAnswerButton.Text = GetString(Resource.String.question_submit_answer_action);

			//Setup choices
			var inputView = LayoutInflater.FromContext(Activity).Inflate(Resource.Layout.answer_item_textual_form, null, false);
			var inputText = inputView.FindViewById<EditText>(Resource.Id.answer_item_text_form_input);
			var inputLayout = inputView.FindViewById<TextInputLayout>(Resource.Id.answer_item_text_form_layout);
			
			// The input is editable only when no text answer has been posted and the question is
			// active; UpdateFormStatus can later change the EditText through the handler below.
			var enabled = string.IsNullOrEmpty(question.PostedTextAnswer) && question.IsActive;

			inputText.Text = question.PostedTextAnswer;
			inputLayout.Enabled = enabled;

			// Keeps textualAnswer in step with the input and hides the missing-answer error as
			// soon as any text is typed.
			inputText.TextChanged += (s, e) =>
			{
				textualAnswer = inputText.Text;

				if (textualAnswer.Any())
				{
					answersErrorMessageText.Visibility = ViewStates.Gone;
				}
			};

			FormEnabledChangeRequested += (sender, formEnabled) => inputText.Enabled = formEnabled;

			answerOptionsContainer.RemoveAllViews();
			answerOptionsContainer.AddView(inputView);

			answersErrorMessageText.Visibility = ViewStates.Gone;
		}

		void RenderChart()
		{
			// Textual questions have no counts to plot, so they list the other users' answers
			// instead.
			if (question.Type.Id == Question.Textual)
			{
				RenderTextualAnswers();
				return;
			}

			//Setup chart
			questionBarChart.Description = new Description { Enabled = false };
			questionBarChart.SetNoDataText("");
			
			// The count axis starts at zero and steps by whole numbers, since values are answer
			// counts.
			questionBarChart.AxisLeft.SetAxisMinValue(0f);
			questionBarChart.AxisLeft.Granularity = 1f;
			questionBarChart.AxisLeft.GranularityEnabled = true;

			questionBarChart.AxisRight.Enabled = false;

			questionBarChart.XAxis.Granularity = 1f;
			questionBarChart.XAxis.GranularityEnabled = true;
			questionBarChart.XAxis.Position = XAxis.XAxisPosition.Bottom;
			questionBarChart.XAxis.SetDrawGridLines(false);

			// Each bar has the answer's position as x and its usage count as y, so bar 0 is answer
			// A.
			var possibleAnswerEntries = question.PossibleAnswers.Select(
				(answer, index) => new BarEntry((float)index, (float)answer.UsageCount)
			).ToList();

			// Builds one letter label per answer, A for index 0, B for index 1, matching the
			// letters in the answer rows.
			var answerLabelsFormatter = new AnswerLabelsFormatter(
				Enumerable.Range(0, question.PossibleAnswers.Count()).Select(
					index => (char)(65 + index)
				)
				.Select(label => label.ToString()).ToArray()
			);

			questionBarChart.XAxis.ValueFormatter = answerLabelsFormatter;

			var setList = new BarDataSet(possibleAnswerEntries, GetString(Resource.String.chart_label_response_count));
			var data = new BarData(new[] { setList }.ToList<IBarDataSet>());
			questionBarChart.Data = data;

			questionBarChart.SetFitBars(true);
			questionBarChart.SetTouchEnabled(false);

			questionBarChart.Visibility = ViewStates.Visible;
			questionBarChart.Invalidate();
		}

		void RenderTextualAnswers()
		{
			var chartLabels = new List<View>();

			var typeOfAnswerLabel = new TextView(Activity)
			{
				Text = GetString(Resource.String.question_chart_textual_reponses_title)
			};

			var labelStyleResId = Resource.Style.TextAppearance_AppCompat_Headline;
			// The single-argument SetTextAppearance exists from API level 23; older versions need
			// the overload that takes a context.
			if ((int)Android.OS.Build.VERSION.SdkInt >= 23)
			{
				typeOfAnswerLabel.SetTextAppearance(labelStyleResId);
			}
			else
			{
				typeOfAnswerLabel.SetTextAppearance(Activity, labelStyleResId);
			}

			chartLabels.Add(typeOfAnswerLabel);

			using (var layoutInflater = LayoutInflater.FromContext(Activity))
			{
				// With no answers from others, a single placeholder row replaces the list.
				if (question.TextAnswersByOtherUsers == null ||
					!question.TextAnswersByOtherUsers.Any())
				{
					//No one has answered yet, no need to show anything non-essential, just use the questionDescription
					//to communicate the lack of responses.
					var noneAnswer = layoutInflater.Inflate(Resource.Layout.answer_item_option_none, null);
					chartLabels.Add(noneAnswer);
				}
				else
				{
					foreach (var answer in question.TextAnswersByOtherUsers)
					{
						var answerView = layoutInflater.Inflate(Resource.Layout.answer_item_simple_text, answerOptionsContainer, false);
						var label = answerView.FindViewById<TextView>(Resource.Id.answer_item_textual_content);
						label.Text = answer.TextContent;

						chartLabels.Add(answerView);
					}
				}
			}

			answerOptionsContainer.RemoveAllViews();

			foreach (var chartLabel in chartLabels)
			{
				answerOptionsContainer.AddView(chartLabel);
			}
		}


		public override void OnDestroy()
		{
			base.OnDestroy();

			// Stops the countdown loop so it does not keep updating views after the fragment is
			// destroyed.
			timerCts?.Cancel();
		}

		/// <summary>
		/// Runs as an async loop on the calling thread's context: it redraws the remaining time,
		/// waits about a second and reads the clock again until time runs out or the token is
		/// cancelled.
		/// </summary>
		async void SetupTimer()
		{
			// An inactive question shows zero time in the expiry colour and starts no loop.
			if (!question.IsActive)
			{
				//Question has been deactivated and therefore has expired

				var colorInt = ContextCompat.GetColor(Activity, Resource.Color.colorExpirationTimeDefault);
				var expirationTimeColor = Color.ParseColor($"#{colorInt.ToString("x8")}");

				expirationTimeText.Text = "00:00:00";
				expirationTimeText.SetTextColor(expirationTimeColor);

				return;
			}

			if (!question.StartDate.HasValue)
				throw new InvalidOperationException("Cannot show a countdown for an unknown date");

			timerCts = new CancellationTokenSource();

			// Expiry is the start date plus the duration; for example, a start of 10:00:00 with
			// 300000 ms expires at 10:05:00, and at 10:04:15 the display reads 00:00:45 in the
			// nearing colour.
			var expirationDate = question.StartDate.Value.AddMilliseconds(question.DurationInMilliseconds);
			var expiresIn = expirationDate.Subtract(DateTime.Now);

			var secondsToExpiration = expiresIn.TotalSeconds;

			// A question already past its expiry is clamped to zero, so the loop draws 00:00:00
			// once and then exits after one delay.
			if (secondsToExpiration < 0)
				secondsToExpiration = 0;

			var warningOrange = ContextCompat.GetColor(Activity, Resource.Color.colorExpirationTimeNearing);
			var dangerRed = ContextCompat.GetColor(Activity, Resource.Color.colorExpirationTimeDefault);
			var defaultTextColor = ContextCompat.GetColor(Activity, Android.Resource.Color.Black);

			do
			{
				var remaining = TimeSpan.FromSeconds(secondsToExpiration);

				// Hours come from TotalHours cast to int, so durations over a day are not wrapped;
				// 26 hours shows as 26:00:00.
				var displayText =
					$"{((int)remaining.TotalHours).ToString("00")}:" +
					$"{remaining.Minutes.ToString("00")}:" +
					$"{remaining.Seconds.ToString("00")}";

				expirationTimeText.Text = displayText;

				var colorInt = 0;
				// Under 30 seconds the text uses the expiry colour, from 30 up to 60 seconds the
				// nearing colour, and otherwise black.
				if (secondsToExpiration < 30)
				{
					colorInt = dangerRed;
				}
				else if (secondsToExpiration < 60)
				{
					colorInt = warningOrange;
				}
				else
				{
					colorInt = defaultTextColor;
				}

				var expirationTimeColor = Color.ParseColor($"#{colorInt.ToString("x8")}");
				expirationTimeText.SetTextColor(expirationTimeColor);

				try
				{
					await Task.Delay(
						TimeSpan.FromSeconds(0.9/*arbitrary*/),
						timerCts.Token
					);
				}
				catch (Exception)
				{
					//Task delay was cancelled because the form was closed, returning.
					return;
				}

				// The remaining time is read again from the clock on each pass.
				secondsToExpiration = expirationDate.Subtract(DateTime.Now).TotalSeconds;
			}
			while (secondsToExpiration > 0);

			// Marks the question expired so UpdateFormStatus closes the form, then shows results
			// under the same rule as in OnQuestionLoaded.
			questionExpired = true;
			UpdateFormStatus();

			if (!inSurveyMode || userIsStaff)
			{
				RenderChart();
			}

			submitAnswerButton.Visibility = ViewStates.Gone;
			if (inSurveyMode)
			{
				nextAnswerButton.Visibility = ViewStates.Visible;
			}

			answersErrorMessageText.Visibility = ViewStates.Gone;
		}

		void OnQuestionStatusToggleRequested(object sender, EventArgs eventArgs)
		{
			if (question == null)
			{
				//This should never happen, if it is reported, I want to know about it immediately from
				//Insights.
				throw new InvalidOperationException("Cannot toggle a null question");
			}

			// Calls deactivate for an active question and activate for an inactive one; the result
			// comes back through OnLoadFinished as a status-toggle response.
			if (question.IsActive)
			{
				questionsLoader.DeactivateQuestion(question.Id);
			}
			else
			{
				questionsLoader.ActivateQuestion(question.Id);
			}

			toggleStatusButton.Enabled = false;
			adminOpProgress.Visibility = ViewStates.Visible;
		}

		/// <summary>
		/// Re-enables the button and hides the progress either way; on success the button is
		/// hidden, on failure an error dialog is shown.
		/// </summary>
		void OnQuestionStatusToggleCompleted(QuestionsLoader.QuestionStatusResponse toggleResponse)
		{
			toggleStatusButton.Enabled = true;
			adminOpProgress.Visibility = ViewStates.Gone;

			if (toggleResponse.Exception != null)
			{
                //Show generic error message
                var alertBuilder = new AlertDialog.Builder(Activity);
                alertBuilder.SetTitle(Resource.String.error_dialog_title);
                alertBuilder.SetMessage(Resource.String.error_dialog_failed_question_save);
                alertBuilder.SetPositiveButton(Resource.String.ok_action, (s, e) => { });
                alertBuilder.Show();
            }
			else
			{
				toggleStatusButton.Visibility = ViewStates.Gone;
			}
		}

		void OnAnswerSubmissionRequested(object sender, EventArgs eventArgs)
		{
			//Check the answer can be submitted
			var canSubmit = true;
			// Validation: a selection question needs at least one switch on, and a textual one
			// needs some text; otherwise the error label is shown and nothing is sent.
			switch (question.Type.Id)
			{
				case Question.MultipleSelection:
				case Question.SingleSelection:
					if (!optionsSelected.Any(x => x)/*None are selected*/)
					{
						answersErrorMessageText.Text = GetString(Resource.String.question_form_choice_selection_missing);
						canSubmit = false;
					}
					break;

				case Question.Textual:
					if (string.IsNullOrEmpty(textualAnswer))
					{
						answersErrorMessageText.Text = GetString(Resource.String.question_form_answer_missing);
						canSubmit = false;
					}
					break;

				default:
					throw new NotImplementedException($"Unknown question type: {question.Type.Id}");
			}

			if (!canSubmit)
			{
				answersErrorMessageText.Visibility = ViewStates.Visible;
				return;
			}

			// Sets the submitting flag before UpdateFormStatus so the form closes while the
			// request is in flight.
			uiState.IsSubmittingAnswer = true;
			UpdateFormStatus();

			answerSubmissionProgress.Visibility = ViewStates.Visible;

			// Pairs answers with the flags by position; for example, three answers with flags
			// false, true, true submit the ids of the second and third.
			var answerSelection = question.PossibleAnswers.Zip(
				optionsSelected ?? new bool[] { },
				(answer, chosen) => new { Answer = answer, Chosen = chosen }
			);

			switch (question.Type.Id)
			{
				case Question.MultipleSelection:
					var mAnswerIds = answerSelection.Where(x => x.Chosen)
						.Select(x => x.Answer.Id)
						.ToArray();

					questionsLoader.SubmitMultipleSelectionAnswers(
						mAnswerIds,
						question.Id
					);

					break;

				case Question.SingleSelection:
					// Validation above ensures at least one flag is true, so First finds a chosen
					// answer.
					var sAnswerId = answerSelection.First(x => x.Chosen).Answer.Id;

					questionsLoader.SubmitSingleSelectionAnswer(
						sAnswerId,
						question.Id
					);
					break;

				case Question.Textual:
					questionsLoader.SubmitTextualAnswer(
						textualAnswer,
						question.Id
					);
					break;
			}

			submitAnswerButton.Enabled = false;
			// The survey list is empty in standalone mode, so only survey steps move on straight
			// after sending, without waiting for the result.
			if (questionIdList.Count()>0)
			{
				NextAnswer(sender, eventArgs);
			}
		}

		async void OnAnswerSubmissionFinished(QuestionsLoader.Response submissionResponse)
		{
			// Clears the submitting flag first so UpdateFormStatus can reopen the form after a
			// failed submit.
			uiState.IsSubmittingAnswer = false;

			if (submissionResponse.Exception != null)
			{
				Snackbar.Make(rootContainer, Resource.String.error_dialog_failed_question_save, Snackbar.LengthLong).Show();

				answerSubmissionProgress.Visibility = ViewStates.Gone;
				submitAnswerButton.Enabled = true;

				UpdateFormStatus();

				return;
			}

			// The result can arrive before the question is loaded, for example after recreation,
			// so the method waits until OnQuestionLoaded completes questionReadyTCS.
			if (question == null)
			{
				questionReadyTCS = new TaskCompletionSource<int>();
				await questionReadyTCS.Task;
			}

			//Update locally
			if (question.Type.Id == Question.SingleSelection
				|| question.Type.Id == Question.MultipleSelection)
			{
				// Adds one to the usage count of each chosen answer locally, so a chart drawn
				// later includes this user's answer without a reload.
				var mergedAnswers = question.PossibleAnswers.Zip(
					optionsSelected ?? new bool[] { }, 
					(answer, chosen) => new { Answer = answer, Chosen = chosen }
				);

				var selectedAnswers = mergedAnswers.Where(x => x.Chosen);

				foreach (var selectedAnswer in selectedAnswers)
				{
					selectedAnswer.Answer.UsageCount += 1;
				}
			}

			//Update UI
			answerSubmissionProgress.Visibility = ViewStates.Gone;
			submitAnswerButton.Visibility = ViewStates.Gone;
			Snackbar.Make(rootContainer, Resource.String.question_answer_success, Snackbar.LengthLong).Show();

			questionExpired = true; //Hacky way to ensure the form will never be available after answering even though the timer still has not determined the question has expired
			UpdateFormStatus();
		}

		void NextAnswer(object sender, EventArgs eventArgs)
		{
			if (inSurveyMode)
			{
				// Hands the next index, the full id list and the staff flag to the host, which
				// decides what to show next.
				var selectQuestion = new QuestionList(
						questionIndex + 1, questionIdList, userIsStaff
				);

				navCallbacks.ShowNextQuestion(this, selectQuestion);
			}
		}


		/// <summary>
		/// Only the question loader id is known; any other id throws.
		/// </summary>
		public Android.Support.V4.Content.Loader OnCreateLoader(int id, Bundle args)
		{
			switch ((Loaders)id)
			{
				case Loaders.Question:
					return new QuestionsLoader(Activity);
			}

			throw new NotImplementedException($"Cannot instantiate unknown loader id '{id}'");
		}

		public void OnLoaderReset(Android.Support.V4.Content.Loader loader) { }

		/// <summary>
		/// All loader results come through here and are sent to a handler by their response type;
		/// an unrecognised type or loader id falls through to the exception at the end.
		/// </summary>
		public void OnLoadFinished(Android.Support.V4.Content.Loader loader, Java.Lang.Object data)
		{
			switch ((Loaders)loader.Id)
			{
				case Loaders.Question:
					var resultType = ((QuestionsLoader.IResponse)data).ResponseType;

					switch (resultType)
					{
						case QuestionsLoader.ResultType.SingleQuestion:
							var questionResult = (QuestionsLoader.Response<Question>)data;
							OnQuestionLoaded(questionResult);
							return;

						case QuestionsLoader.ResultType.ResponseSubmission:
							var submissionResult = (QuestionsLoader.Response)data;
							OnAnswerSubmissionFinished(submissionResult);
							return;

						case QuestionsLoader.ResultType.QuestionStatusToggle:
							var toggleResult = (QuestionsLoader.QuestionStatusResponse)data;
							OnQuestionStatusToggleCompleted(toggleResult);
							return;
					}
					break;
			}

			throw new NotImplementedException();
		}

		/// <summary>
		/// Turns bar x positions into the answer letters; the value is cast to int and used as an
		/// index, so it must lie within the labels array.
		/// </summary>
		class AnswerLabelsFormatter : Java.Lang.Object, IAxisValueFormatter
		{
			string[] labels;

			public int DecimalDigits { get { return 0; } }

			public AnswerLabelsFormatter(string[] labels)
			{
				if (labels == null)
				{
					throw new ArgumentNullException(nameof(labels));
				}

				this.labels = labels;
			}

			public string GetFormattedValue(float value, AxisBase axis)
			{
				return labels[(int)value];
			}
		}

		class UiState : Java.Lang.Object, IParcelRestorable
		{
			[Java.Interop.ExportField("CREATOR")]
			public static IParcelableCreator GetCreator()
			{
				return new IRestorableParcelableCreator<UiState>();
			}

			public bool IsSubmittingAnswer { get; set; }

			public bool AnswerSubmitted { get; set; }

			public int DescribeContents() => 0;

			/// <summary>
			/// Writes both flags as ints; RestoreFromParcel reads them back in the same order, so
			/// the two methods must change together.
			/// </summary>
			public void WriteToParcel(Parcel dest, ParcelableWriteFlags flags)
			{
				dest.WriteInt(IsSubmittingAnswer ? 1 : 0);
				dest.WriteInt(AnswerSubmitted ? 1 : 0);
			}

			public void RestoreFromParcel(Parcel source)
			{
				IsSubmittingAnswer = source.ReadInt() == 1;
				AnswerSubmitted = source.ReadInt() == 1;
			}
		}

		/// <summary>
		/// Must be implemented by the host in survey mode, where NextAnswer calls it to move to the
		/// next question.
		/// </summary>
		public interface INavCallbacks
		{
			void ShowNextQuestion(object sender, QuestionList questionSelect);
		}
	}
}
