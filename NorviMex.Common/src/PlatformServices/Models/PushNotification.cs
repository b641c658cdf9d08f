/*
 * Carries a received push notification's type and text, with a generic subclass that adds a typed
 * payload. The matching event-args classes wrap one notification. The generic one exposes the same
 * instance twice, as the base type and as the typed subclass, so handlers can read Value without a
 * cast.
 */
using System;

namespace NorviMex.Common.PlatformServices.Models
{
    public class PushNotification
    {
        public PushNotificationType Type 
        { 
            get;
            private set;
        }

        public string Contents 
        { 
            get;
            private set;
        }

        /// <summary>
        /// Contents is stored without checking, so it may be null.
        /// </summary>
        public PushNotification(PushNotificationType type, string contents)
        {
            Type = type;
            Contents = contents;
        }
    }

    public class PushNotification<TValue> : PushNotification
    {
        public TValue Value
        {
            get;
            private set;
        }

        public PushNotification(PushNotificationType type, string contents, TValue value)
            : base(type, contents)
        {
            Value = value;
        }
    }

    public class PushNotificationReceivedEventArgs : EventArgs
    {
        public PushNotification Notification 
        { 
            get;
            private set;
        }

        public PushNotificationReceivedEventArgs(PushNotification notification)
        {
            // Event args without a notification are rejected with ArgumentNullException.
            if (notification == null)
            {
                throw new ArgumentNullException("notification");
            }

            Notification = notification;
        }
    }

    public class PushNotificationReceivedEventArgs<TValue> : PushNotificationReceivedEventArgs
    {
        public PushNotification<TValue> NotificationWithValue
        {
            get;
            private set;
        }

        public PushNotificationReceivedEventArgs(PushNotification<TValue> notification)
            : base(notification)
        {
            // Same object that the base Notification property holds.
            NotificationWithValue = notification;
        }
    }
}
