/*
 * Fetches events, event details and subscription changes for the UI on an Android loader. Each
 * public method awaits one call on the injected events or talks provider, then wraps the result or
 * the caught exception in Response<T> tagged with a ResponseType and passes it to DeliverResult,
 * so provider failures reach the listener inside the response rather than as exceptions.
 * FetchEventWithTalks chains into FetchEventTalks, which delivers the combined result itself. The
 * file also defines LoaderResponse and LoaderResponse<T>, also used by AuthLoader: a non-null
 * Exception marks a failure, and Response holds the payload.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Support.V4.Content;
using Ninject;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels;
using NorviMex.Common.DataModels.Exceptions;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.ViewModels;
using System.Linq;

namespace NorviMex.Droid.Loaders
{
	public class EventsLoader : Loader
	{
		private IEventsProvider eventsProvider;
		private ITalksProvider talksProvider;

		public EventsLoader(Context owner) 
			: base(owner) 
		{
			// Must run before any fetch, because each fetch uses the injected providers.
			ServiceLocator.Inject(this);
		}
		/// <summary>
		/// Mandatory ProvideDependencies method that is configured via property injection.
		/// </summary>
		[Inject]
		public void ProvideDependencies(IEventsProvider eventsProvider, ITalksProvider talksProvider)
		{
			// Each provider is checked before it is stored, so a missing one stops injection with
			// an exception.
			if (eventsProvider == null)
				throw new ArgumentNullException("eventsProvider");
			
			this.eventsProvider = eventsProvider;

			if (talksProvider == null)
				throw new ArgumentException("talksProvider");

			this.talksProvider = talksProvider;
		}

		#region User Events

		public async void FetchUserEvents()
		{
			Response<IEnumerable<NorviMexEvent>> response;

			try
			{
				IEnumerable<NorviMexEvent> userEvents = await eventsProvider.GetUserEventsAsync();
				response = new Response<IEnumerable<NorviMexEvent>>(ResponseType.UserEvents, userEvents);
			}
			catch (Exception ex)
			{
				response = new Response<IEnumerable<NorviMexEvent>>(ResponseType.UserEvents, ex);
			}
			
			DeliverResult(response);
		}
		#endregion

		#region Event data

		public async void FetchEventWithTalks(long eventId)
		{
			try
			{
				var norvimexEvent = await eventsProvider.GetEventAsync(eventId);
				// FetchEventTalks is async void and is not awaited, so this catch sees only
				// failures of GetEventAsync. A null event and any later error are delivered by
				// FetchEventTalks itself.
				FetchEventTalks(norvimexEvent);
			}
			catch (Exception ex)
			{
				// This response has the same EventWithTalks type as a success, so the listener
				// handles both in one place.
				var response = new Response<EventWithTalks>(ResponseType.EventWithTalks, ex);
				DeliverResult(response);
			}
		}

        public async void FetchEventTalks(NorviMexEvent norvimexEvent)
        {
            // A null event, e.g. one passed on from FetchEventWithTalks, is reported as a
            // delivered Response rather than thrown out of this async void method.
            if (norvimexEvent == null)
            {
                DeliverResult(new Response<EventWithTalks>(ResponseType.EventWithTalks, new ArgumentNullException("norvimexEvent")));
                return;
            }

            Response<EventWithTalks> response = null;
            try
            {
                // The view model is built inside the try, so an exception from its constructor is
                // delivered as an error response.
                var norvimexEventVM = new EventViewModel(norvimexEvent);

                // An empty array by default means EventWithTalks always gets a non-null survey
                // list, even when no surveys are fetched.
                IEnumerable<SatisfactionSurveyOverview> talkSurveys = new SatisfactionSurveyOverview[0];
                if (norvimexEvent.HasActiveSurveys)
                {
                    // Only get the talk surveys if the event has an active survey. (If the survey isn't
                    // active then we don't care.)
                    talkSurveys = await talksProvider.GetSatisfactionSurveyOverviewForEventAsync(norvimexEvent.Id);
                }

                // If the survey request throws, no EventWithTalks is built and only the error is
                // delivered.
                var eventWithTalks = new EventWithTalks(norvimexEventVM, talkSurveys);
                response = new Response<EventWithTalks>(ResponseType.EventWithTalks, eventWithTalks);
            }
            catch (Exception ex)
            {
                response = new Response<EventWithTalks>(ResponseType.EventWithTalks, ex);
            }

            DeliverResult(response);
        }
		#endregion

		#region Event Subscription

		public async void SubscribeToEvent(long eventId)
		{
			Response<SubscriptionStatus> response;
			try
			{
				await eventsProvider.SubscribeToEventAsync(eventId);
				// Subscribed is reported because the provider call finished without throwing, not
				// from a value the provider returned.
				response = new Response<SubscriptionStatus>(ResponseType.Subscription, SubscriptionStatus.Subscribed);
			}
			catch (Exception ex)
			{
				response = new Response<SubscriptionStatus>(ResponseType.Subscription, ex);
			}

			DeliverResult(response);
		}

		public async void UnsubscribeFromEvent(long eventId)
		{
			Response<SubscriptionStatus> response;

			try
			{
				await eventsProvider.UnsubscribeFromEventAsync(eventId);
				// As with subscribing, the status follows from the call completing.
				response = new Response<SubscriptionStatus>(ResponseType.Subscription, SubscriptionStatus.Unsubscribed);
			}
			catch (Exception ex)
			{
				response = new Response<SubscriptionStatus>(ResponseType.Subscription, ex);
			}

			DeliverResult(response);
		}
		#endregion

		#region Public Events 

        public async void FetchTodaysPublicEvents()
        {
            Response<IEnumerable<NorviMexEvent>> response;

            try
            {
                IEnumerable<NorviMexEvent> events = await eventsProvider.GetTodaysPublicEventsAsync();
                response = new Response<IEnumerable<NorviMexEvent>>(ResponseType.TodaysPublicEvents, events);
            }
            catch (Exception ex)
            {
                response = new Response<IEnumerable<NorviMexEvent>>(ResponseType.TodaysPublicEvents, ex);
            }

            DeliverResult(response);
        }

		/// <summary>
		/// desiredEventCount is passed to the provider unchecked, and FetchPastEvents does the
		/// same.
		/// </summary>
		public async void FetchFutureEvents(int desiredEventCount)
		{
			Response<IEnumerable<NorviMexEvent>> response;

			try
			{
				IEnumerable<NorviMexEvent> events = await eventsProvider.GetFuturePublicEventsAsync(desiredEventCount);
				response = new Response<IEnumerable<NorviMexEvent>>(ResponseType.FuturePublicEvents, events);
			}
			catch (Exception ex)
			{
				response = new Response<IEnumerable<NorviMexEvent>>(ResponseType.FuturePublicEvents, ex);
			}

			DeliverResult(response);
		}

		public async void FetchPastEvents(int desiredEventCount)
		{
			Response<IEnumerable<NorviMexEvent>> response;

			try
			{
				IEnumerable<NorviMexEvent> events = await eventsProvider.GetPastPublicEventsAsync(desiredEventCount);
				response = new Response<IEnumerable<NorviMexEvent>>(ResponseType.PastPublicEvents, events);
			}
			catch (Exception ex)
			{
				response = new Response<IEnumerable<NorviMexEvent>>(ResponseType.PastPublicEvents, ex);
			}

			DeliverResult(response);
		}

		public async void FetchFeaturedEvents()
		{
			Response<IEnumerable<NorviMexEvent>> response;

			try
			{
				IEnumerable<NorviMexEvent> events = await eventsProvider.GetFeaturedEventsAsync();
				response = new Response<IEnumerable<NorviMexEvent>>(ResponseType.FeaturedEvents, events);
			}
			catch (Exception ex)
			{
				response = new Response<IEnumerable<NorviMexEvent>>(ResponseType.FeaturedEvents, ex);
			}

			DeliverResult(response);
		}
		#endregion

		#region Response and IReponse classes

		/// <summary>
		/// Gives listeners the ResponseType of any EventsLoader response without needing its
		/// generic argument.
		/// </summary>
		public interface IReponse : IDisposable, Android.Runtime.IJavaObject
		{
			ResponseType ResponseType { get; }
		}

		public enum ResponseType
		{
			UserEvents,
			EventWithTalks,
			Subscription,
		    TodaysPublicEvents,
			FuturePublicEvents,
			PastPublicEvents,
			FeaturedEvents
		}

		/// <summary>
		/// Only Subscribed and Unsubscribed are produced here. Unknown is the default value, so a
		/// failed subscription response carries Unknown as its payload.
		/// </summary>
		public enum SubscriptionStatus
		{
			Unknown,
			Subscribed,
			Unsubscribed
		}

		/// <summary>
		/// TResponse has no class constraint, so it can be the SubscriptionStatus enum as well as
		/// reference types.
		/// </summary>
		public class Response<TResponse> : LoaderResponse<TResponse>, IReponse
		{
			public ResponseType ResponseType { get; private set; }

			/// <summary>
			/// Passing only the payload leaves Exception null, which marks success.
			/// </summary>
			public Response(ResponseType responseType, TResponse response)
				: base(response)
			{
				ResponseType = responseType;
			}

            public Response(ResponseType responseType, Exception exception)
                : base(exception)
            {
                ResponseType = responseType;
            }
		}

		#endregion
	}

	/// <summary>
	/// Contains information about a response from a Loader.
	/// </summary>
	public class LoaderResponse : Java.Lang.Object
	{
	    /// <summary>
	    /// Null means success, and a non-null value is the caught failure.
	    /// </summary>
	    public Exception Exception { get; private set; }

	    public LoaderResponse()
	    { }

	    public LoaderResponse(Exception exception)
	    {
	        this.Exception = exception;
	    }
	}

	/// <summary>
	/// Contains information about a response from a Loader that was parameterized (has a Response property).
	/// </summary>
	public class LoaderResponse<TResponse> : LoaderResponse
	{
	    /// <summary>
	    /// Holds default(TResponse) on failure: null for reference types, or the first enum value,
	    /// such as Unknown for SubscriptionStatus.
	    /// </summary>
	    public TResponse Response { get; private set; }

	    public LoaderResponse(TResponse response) : this(response, exception: null)
	    { }

	    public LoaderResponse(Exception exception) : this(response: default(TResponse), exception: exception)
	    { }

	    public LoaderResponse(TResponse response, Exception exception) : base(exception)
	    {
	        this.Response = response;
	    }
	}
}
