/*
 * Per-event summary of how many contacts may be collected and how many already are, together with
 * the event's id and name.
 */
using System;

namespace NorviMex.Common.DataModels.Contacts
{
    public class EventContactsManifest
    {
        /// <summary>
        /// Sentinel value for an allowance; the constructor accepts it like any other number.
        /// </summary>
        public const int UnlimitedContacts = -1;

        public long EventId { get; private set; }
        public string EventName { get; private set; }
        public int ContactsAllowance { get; private set; }
        public int UsedContacts { get; private set; }

        public EventContactsManifest(long eventId, string eventName, int contactsAllowance, int usedContacts)
        {
            // Only the event name is checked; both counts take any value.
            if (string.IsNullOrEmpty(eventName))
                throw new ArgumentNullException("eventName");

            this.EventId = eventId;
            this.EventName = eventName;
            this.ContactsAllowance = contactsAllowance;
            this.UsedContacts = usedContacts;
        }
    }
}
