/*
 * Reads and changes event data on the replacement web service, whose fixed seed ids (events 1 to
 * 6, talks 101 to 104, questions 1001 to 1005, news, albums and notifications) appear in the
 * expectations. Each test takes its providers from a kernel that RemoteKernel creates, either
 * without login, signed in as the known user, who is a speaker, or as a new visitor. Answers
 * posted to the service stay there, so the counting tests compare counts before and after their
 * own post instead of against fixed numbers. Two small helpers turn events into ids and read how
 * often an answer was chosen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Ninject;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels;
using NorviMex.Common.Exceptions;
using NorviMex.Common.Internationalization;
using NorviMex.Common.Tests.Support;
using Xunit;

namespace NorviMex.Common.Tests
{
    /// <summary>
    /// Events, talks, agendas, surveys, questions, event contents and notifications from the
    /// replacement web service and its seed.
    /// </summary>
    [Collection(ServiceCollection.Name)]
    public class RemoteEventJobsTests
    {
        /// <summary>
        /// Projects events to their ids so that whole lists can be compared in order.
        /// </summary>
        private static IEnumerable<long> Ids(IEnumerable<NorviMexEvent> events) => events.Select(e => e.Id);

        /// <summary>
        /// Returns the UsageCount of the one answer with this id; Single throws if no answer has
        /// that id or if more than one does.
        /// </summary>
        private static long Count(Question question, long answerId) => question.PossibleAnswers.Single(a => a.Id == answerId).UsageCount;

        [Fact]
        public async Task PublicListsAndTheSearchNeedNoLogin()
        {
            var events = (await RemoteKernel.CreateAsync()).Get<IEventsProvider>();

            Assert.Equal(new long[] { 1, 2 }, Ids(await events.GetTodaysPublicEventsAsync()));
            Assert.Equal(new long[] { 1, 2, 3 }, Ids(await events.GetFuturePublicEventsAsync(3)));
            // Past events come back as 5 and 6.
            Assert.Equal(new long[] { 5, 6 }, Ids(await events.GetPastPublicEventsAsync(10)));
            // Featured events come from every period: 1, 3 and 6.
            Assert.Equal(new long[] { 1, 3, 6 }, Ids(await events.GetFeaturedEventsAsync()));
            // Searching by name returns events 1 and 6.
            Assert.Equal(new long[] { 1, 6 }, Ids(await events.GetEventNameAsyinc("EXPO")));
        }

        [Fact]
        public async Task SubscribingAndUnsubscribingChangeTheOwnEvents()
        {
            var kernel = await RemoteKernel.NewVisitorAsync();
            var events = kernel.Get<IEventsProvider>();
            // A new visitor starts without any events of their own.
            Assert.Empty(await events.GetUserEventsAsync());

            // Subscribing returns the event with UserIsFollowing already set.
            var subscribed = await events.SubscribeToEventAsync(3);
            Assert.Equal(("Feria del Calzado", true), (subscribed.Name, subscribed.UserIsFollowing));
            Assert.Equal(new long[] { 3 }, Ids(await events.GetUserEventsAsync()));
            Assert.True((await events.GetEventAsync(3)).UserIsFollowing);
            // The contact manifests follow the subscriptions and hold exactly the subscribed
            // event.
            Assert.Equal(new long[] { 3 }, (await kernel.Get<IContactsProvider>().GetEventContactsManifestsAsync()).Select(m => m.EventId));

            await events.UnsubscribeFromEventAsync(3);
            Assert.Empty(await events.GetUserEventsAsync());
            // Unsubscribing clears both the user's list and the flag on the event.
            Assert.False((await events.GetEventAsync(3)).UserIsFollowing);
        }

        [Fact]
        public async Task AnEventsTalksAreListedInFullAndAsOverviewsWithTheirQuestions()
        {
            var events = (await RemoteKernel.SignedInAsync()).Get<IEventsProvider>();

            Assert.Equal(new long[] { 101, 102, 103 }, (await events.GetEventTalksAsync(1)).Select(t => t.Id));
            var overviews = (await events.GetTalksOverviewForEventAsync(1)).ToList();
            // The overview adds talk 104, which the full talk list leaves out; it is the
            // satisfaction survey.
            Assert.Equal(new long[] { 101, 102, 103, 104 }, overviews.Select(t => t.Id));
            Assert.Equal(new[] { true, false, true, true }, overviews.Select(t => t.HasDetails));
            Assert.Equal(new[] { false, false, false, true }, overviews.Select(t => t.IsSatisfactionSurvey));
            // The first talk's overview holds all four questions, including 1004, which visitors
            // do not see (see the question test).
            Assert.Equal(new long[] { 1001, 1002, 1003, 1004 }, overviews[0].Questions.Select(q => q.Id));
        }

        [Fact]
        public async Task ATalkIsReadById()
        {
            var talk = await (await RemoteKernel.CreateAsync()).Get<ITalksProvider>().GetTalkAsync(101);

            Assert.Equal(("Tendencias de la temporada", "Ana López", "Sala A"), (talk.Title, talk.SpeakerName, talk.Location));
            // The seed dates are relative to the current day, so talk 101 is on today's date.
            Assert.Equal(DateTime.Today, talk.StartDate.Date);
        }

        [Fact]
        public async Task AnAgendasTalksAreGroupedByDay()
        {
            var talks = (await RemoteKernel.CreateAsync()).Get<ITalksProvider>();

            var agendas = (await talks.GetAgendasAsync(1)).ToList();
            Assert.Equal(new[] { "Main stage", "Workshops" }, agendas.Select(a => a.Title.ToString()));
            // The main stage agenda holds talks 101 and 102.
            Assert.Equal(new long[] { 101, 102 }, agendas[0].Conferences.Select(t => t.Id));

            var overview = (await talks.GetTalkOverviewForAgendaAsync(1, 11)).ToList();
            // Every day opens with an entry whose Id is 0 and whose StartDate is that day. For
            // example, 101 today and 102 tomorrow give 0, 101, 0, 102.
            Assert.Equal(new long[] { 0, 101, 0, 102 }, overview.Select(t => t.Id));
            Assert.Equal(new[] { DateTime.Today, DateTime.Today.AddDays(1) }, overview.Where(t => t.Id == 0).Select(t => t.StartDate));
        }

        [Fact]
        public async Task AnEventsSurveysAreListedAndRead()
        {
            var talks = (await RemoteKernel.CreateAsync()).Get<ITalksProvider>();

            var survey = Assert.Single(await talks.GetSatisfactionSurveyOverviewForEventAsync(1));
            // Survey 104 is the only survey of event 1 and has the single question 1005.
            Assert.Equal((104L, true, 1005L), (survey.Id, survey.IsSatisfactionSurvey, survey.Questions.Single().Id));
            Assert.Equal("Encuesta de satisfacción", (await talks.GetSurveyAsync(104)).Title);
            // Event 2 has no survey and returns an empty list, not an error.
            Assert.Empty(await talks.GetSatisfactionSurveyOverviewForEventAsync(2));
        }

        [Fact]
        public async Task VisitorsSeeTheOpenQuestionsAndSpeakersSeeAndOpenAll()
        {
            var visitor = (await RemoteKernel.NewVisitorAsync()).Get<IQuestionsProvider>();
            var speaker = (await RemoteKernel.SignedInAsync()).Get<IQuestionsProvider>();

            // A visitor sees the open questions 1001 to 1003 only; 1004 stays hidden.
            Assert.Equal(new long[] { 1001, 1002, 1003 }, (await visitor.GetQuestionsForTalkAsync(101)).Select(q => q.Id));
            Assert.Equal(new long[] { 1001, 1002, 1003, 1004 }, (await speaker.GetQuestionsForSpeakerTalkAsync(101)).Select(q => q.Id));
            // The speaker list needs the speaker's session; a plain visitor gets
            // AuthenticationRequiredException.
            await Assert.ThrowsAsync<AuthenticationRequiredException>(() => visitor.GetQuestionsForSpeakerTalkAsync(101));

            await speaker.EnableQuestionAsync(1004);
            Assert.Contains(1004L, (await visitor.GetQuestionsForTalkAsync(101)).Select(q => q.Id));
            // Disabling 1004 again leaves it closed, as visitor lists in later runs expect.
            await speaker.DisableQuestionAsync(1004);
            Assert.DoesNotContain(1004L, (await visitor.GetQuestionsForTalkAsync(101)).Select(q => q.Id));
        }

        [Fact]
        public async Task ASingleAnswerIsCounted()
        {
            // A new visitor has not answered yet, so answering is still allowed.
            var questions = (await RemoteKernel.NewVisitorAsync()).Get<IQuestionsProvider>();
            var before = await questions.GetQuestionAsync(1001);
            Assert.True(before.UserCanAnswerQuestion);

            await questions.PostSingleAnswerSelectionAsync(1001, 2);

            var after = await questions.GetQuestionAsync(1001);
            // Counts are compared with those read before, because earlier runs leave their answers
            // on the service: answer 1 is unchanged and answer 2 has grown by one.
            Assert.Equal((Count(before, 1), Count(before, 2) + 1), (Count(after, 1), Count(after, 2)));
            // Answer 2 is recorded as the user's choice, and the same user may not answer again.
            Assert.Equal((2L, false), (after.SelectedAnswers.Single(), after.UserCanAnswerQuestion));
        }

        [Fact]
        public async Task MultipleAnswersAreCounted()
        {
            var questions = (await RemoteKernel.NewVisitorAsync()).Get<IQuestionsProvider>();
            var before = await questions.GetQuestionAsync(1002);

            await questions.PostMultipleAnswerSelectionsAsync(1002, new long[] { 5, 6 });

            var after = await questions.GetQuestionAsync(1002);
            // Choosing 5 and 6 adds one to each of them, while answer 4 is unchanged.
            Assert.Equal(new[] { Count(before, 4), Count(before, 5) + 1, Count(before, 6) + 1 }, new long[] { 4, 5, 6 }.Select(id => Count(after, id)));
            Assert.Equal(new long[] { 5, 6 }, after.SelectedAnswers);
        }

        [Fact]
        public async Task ATextualAnswerIsKeptAndShownToOthers()
        {
            var author = (await RemoteKernel.NewVisitorAsync()).Get<IQuestionsProvider>();
            // A GUID suffix makes the text unique, so it can be found among answers from earlier
            // runs.
            var text = "Más desfiles " + Guid.NewGuid().ToString("N");

            await author.PostTextualAnswerAsync(1003, text);

            var own = await author.GetQuestionAsync(1003);
            // The author gets the text back as their own answer and cannot answer again.
            Assert.Equal((text, false), (own.PostedTextAnswer, own.UserCanAnswerQuestion));
            var other = await (await RemoteKernel.NewVisitorAsync()).Get<IQuestionsProvider>().GetQuestionAsync(1003);
            // Another visitor has posted nothing, so they have no answer of their own and see the
            // text among other users' answers.
            Assert.Null(other.PostedTextAnswer);
            Assert.Contains(text, other.TextAnswersByOtherUsers.Select(a => a.TextContent));
        }

        [Fact]
        public async Task AnEventsNewsAreListedAndReadOneByOne()
        {
            var contents = (await RemoteKernel.CreateAsync()).Get<IEventContentsProvider>();

            Assert.Equal(new long[] { 301, 302 }, (await contents.GetEventNewsAsync(1)).Select(n => n.Id));
            var item = await contents.GetNewsItemAsync(302);
            // The headline returns English text by default and Spanish when asked.
            Assert.Equal(("Prensa Expo", "New hall opens", "Abre un nuevo pabellón"), (item.AuthorName, item.Headline.ToString(), item.Headline.ToString(SupportedLanguage.Spanish)));
        }

        [Fact]
        public async Task AnEventsVideosAreListed()
        {
            var video = Assert.Single(await (await RemoteKernel.CreateAsync()).Get<IEventContentsProvider>().GetEventVideosAsync(1));

            Assert.Equal(("Opening", "https://www.youtube.com/watch?v=aqz-KE-bpKQ"), (video.Title.ToString(), video.YoutubeVideoAddress));
        }

        [Fact]
        public async Task GalleryAlbumsAreListedAndTheirImagesPaged()
        {
            var contents = (await RemoteKernel.CreateAsync()).Get<IEventContentsProvider>();

            var album = Assert.Single(await contents.GetEventGalleryAsync(1));
            Assert.Equal((501L, "Primer día"), (album.Id, album.Name));
            var first = await contents.GetAlbumDetailAsync(1, 501);
            // The first page holds images 5011 and 5012 and is marked as first.
            Assert.Equal(("5011 5012", true, false), (string.Join(" ", first.Images.Select(i => i.Id)), first.IsFirst, first.IsLast));
            // The third argument selects the next page, which holds only 5013 and is marked as
            // last, so a page holds at most two images.
            var last = await contents.GetAlbumDetailAsync(1, 501, 1);
            Assert.Equal(("5013", false, true), (string.Join(" ", last.Images.Select(i => i.Id)), last.IsFirst, last.IsLast));
        }

        [Fact]
        public async Task FloorPlansAreListed()
        {
            var plan = Assert.Single(await (await RemoteKernel.CreateAsync()).Get<IEventContentsProvider>().GetEventBlueprintAsync(1));

            Assert.Equal((502L, "Plano del recinto", "https://img.example/plan.png"), (plan.Id, plan.Name, plan.CoverImageUrl));
        }

        [Fact]
        public async Task AnEventsNotificationsAreRead()
        {
            var notifications = (await (await RemoteKernel.SignedInAsync()).Get<INotificationsProvider>().GetNotificationsForEventAsync(1)).ToList();

            Assert.Equal(new[] { "Bienvenida", "Cambio de sala" }, notifications.Select(n => n.Title));
            // The first notification is a plain event message carrying its content text.
            Assert.Equal(("La feria abre a las 9:00.", NorviMexNotificationType.EventMessage), (notifications[0].Content, notifications[0].Type));
        }
    }
}
