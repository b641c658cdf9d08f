using System;
using System.Collections.Generic;

using Android.Content;
using Android.Support.V4.Content;

using Ninject;

using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels.Notifications;

namespace NorviMex.Droid.Loaders
{
    /// <summary>
    /// Loads event notifications in the background and delivers each outcome, success or failure,
    /// through DeliverResult.
    /// </summary>
    public class NotificationsLoader : Loader
    {
        private INotificationsProvider notificationsProvider;

        public NotificationsLoader(Context owner) : base(owner)
        {
            // The provider is assigned by ProvideDependencies during this call; fetching before
            // injection would use a null provider.
            Configuration.ServiceLocator.Inject(this);
        }

        [Inject]
        public void ProvideDependencies(INotificationsProvider notificationsProvider)
        {
            if (notificationsProvider == null)
                throw new ArgumentNullException(nameof(notificationsProvider));

            this.notificationsProvider = notificationsProvider;
        }

        #region Result Types

        /// <summary>
        /// The different types of data that the loader can retrieve.
        /// </summary>
        public enum ResponseType
        {
            /// <summary>
            /// Only one kind exists, but responses still carry it so screens check results the same
            /// way as with the other loaders.
            /// </summary>
            EventNotifications
        }

        /// <summary>
        /// An interface to denote a response of the loader.
        /// </summary>
        public interface IResponse
        {
            /// <summary>
            /// Specifies which type of data the response holds.
            /// </summary>
            ResponseType ResponseType { get; }
        }

        /// <summary>
        /// A generic class for responses the <see cref="NotificationsLoader"/> returns.
        /// </summary>
        /// <typeparam name="TResponseType">The loaders response type.</typeparam>
        public class Response<TResponseType> : LoaderResponse<TResponseType>, IResponse
        {
            /// <summary>
            /// Specifies which type of data the response holds.
            /// </summary>
            public ResponseType ResponseType { get; private set; }

            /// <summary>
            /// Constructs a successful response.
            /// </summary>
            /// <param name="responseType">The response type the loader response should reflect.</param>
            /// <param name="responseValue">The loaded response value.</param>
            public Response(ResponseType responseType, TResponseType responseValue)
                : base(responseValue)
            {
                this.ResponseType = responseType;
            }

            /// <summary>
            /// Constructs a failed response.
            /// </summary>
            /// <param name="responseType">The response type the loader response should reflect.</param>
            /// <param name="exception">The exception that caused the loading to fail.</param>
            public Response(ResponseType responseType, Exception exception) : base(exception)
            {
                this.ResponseType = responseType;
            }
        }

        #endregion

        /// <summary>
        /// Async void: callers cannot await this. Every provider exception is caught and delivered
        /// as a failed response tagged EventNotifications, so the screen always gets exactly one
        /// result per call.
        /// </summary>
        public async void FetchEventNotifications(long eventId)
        {
            Response<IEnumerable<EventNotification>> response;
            try
            {
                var result = await this.notificationsProvider.GetNotificationsForEventAsync(eventId);

                response = new Response<IEnumerable<EventNotification>>(ResponseType.EventNotifications, result);
            }
            catch (Exception e)
            {
                response = new Response<IEnumerable<EventNotification>>(ResponseType.EventNotifications, e);
            }

            DeliverResult(response);
        }
    }
}
