using System;
using Android.Content;
using Android.Support.V4.Content;
using NorviMex.Common.DataModels.Contacts;
using NorviMex.Common.Utility;
using NorviMex.Droid.Utility;
using NorviMex.Droid.ViewModels;
using NorviMex.Droid.ViewModels.Parcelables.Contacts;
using NorviMex.Droid.ViewModels.Parcelables.Utility;

namespace NorviMex.Droid.Fragments.Contacts
{
    /// <summary>
    /// Sends and receives contact change events inside the app through LocalBroadcastManager, so
    /// they never leave the process.
    /// </summary>
    public static class ContactChangeBroadcasts
    {
        /// <summary>
        /// This action string is both the intent action and the receiver filter, so senders and
        /// listeners must agree on it.
        /// </summary>
        private const string ContactChangedBroadcast = "ContactChangedBroadcast";
        
        private const string ChangeEventExtra = "ChangeEventExtra";

        /// <summary>
        /// Issues a contact change event to all acceptable listeners. This uses the Broadcast Manager system, and a parceler
        /// machine to flatten the JSON HTTP data service model down into an Android parcel. Don't use this Broadcast system
        /// generically, or for separate tasks - would be better to create a new static class in that instance.
        /// </summary>
        public static void IssueContactChangedBroadcast(Context caller, Contact contact,
            DataChangeType changeType, IDateTimeZoneConverter dateTimeConverter)
        {
            if (caller == null)
            {
                throw new ArgumentNullException(nameof(caller));
            }

            if (contact == null)
            {
                throw new ArgumentNullException(nameof(contact));
            }

            if (dateTimeConverter == null)
            {
                throw new ArgumentNullException(nameof(dateTimeConverter));
            }

            // Create the event
            ParcelableDataChangeEvent dataChangeEvent = new ParcelableDataChangeEvent(new DataChangeEvent<Android.OS.IParcelable>(new ParcelableContact(contact, dateTimeConverter), changeType));

            // Create and dispatch the broadcast
            Intent broadcastIntent = new Intent(ContactChangedBroadcast);
            broadcastIntent.PutExtra(ChangeEventExtra, dataChangeEvent);
            // Local broadcasts are delivered only to receivers registered in this process.
            LocalBroadcastManager.GetInstance(caller).SendBroadcast(broadcastIntent);
        }

        /// <summary>
        /// Creates a broadcast receiver, registers it locally, and returns it to the caller. This caller should ensure that
        /// upon destruction of it's want for events, it disposes its receiver before exiting (otherwise you will have
        /// a memory access exception, and the app will crash!)
        /// </summary>
        public static DotNetBroadcastReceiver GetContactChangesListener(Context caller)
        {
            if (caller == null)
            {
                throw new ArgumentNullException(nameof(caller));
            }

            // Create and register the broadcast for all inbound intents
            LocalBroadcastManager brodcastManager = LocalBroadcastManager.GetInstance(caller);
            DotNetBroadcastReceiver receiver = new DotNetBroadcastReceiver(brodcastManager);
            IntentFilter filter = new IntentFilter(ContactChangedBroadcast);
            // The receiver stays registered until the caller disposes it.
            brodcastManager.RegisterReceiver(receiver, filter);

            // Return
            return receiver;
        }

        /// <summary>
        /// Takes a received broadcast of ContactChanged, resolves it, and then returns the contact change. Or throws an InvalidOperationException with
        /// an explanatory message!
        /// </summary>
        public static DataChangeEvent<Contact> ResolveBroadcastIntent(Intent broadcastIntent, IDateTimeZoneConverter dateTimeConverter)
        {
            if (broadcastIntent == null)
            {
                throw new ArgumentNullException(nameof(broadcastIntent));
            }

            if (dateTimeConverter == null)
            {
                throw new ArgumentNullException(nameof(dateTimeConverter));
            }

            // Intents with any other action are rejected before the extra is read.
            if (broadcastIntent.Action != ContactChangedBroadcast)
            {
                throw new InvalidOperationException("The intent provided does not match a contact change broadcast");
            }

            // These casts throw InvalidCastException if the extra or the change object is of a
            // different parcelable type. A missing extra causes a null dereference.
            ParcelableDataChangeEvent p = (ParcelableDataChangeEvent)broadcastIntent.GetParcelableExtra(ChangeEventExtra);
            DataChangeEvent<Android.OS.IParcelable> dataChange = p.Unpack();
            return new DataChangeEvent<Contact>(((ParcelableContact)dataChange.ChangeObject).Unpack(dateTimeConverter), dataChange.Change);
        }
    }
}
