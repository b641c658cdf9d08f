/*
 * Note on a contact, with text, an optional reminder and attachments. SetReminderDate and
 * ClearReminder always change the two reminder fields together, and AsRemoteModel builds the
 * synchronization model by converting each attachment through its own AsRemoteModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorviMex.Common.Caching.Synchronization.Models;
using NorviMex.Common.DataModels.Enumerations;

namespace NorviMex.Common.DataModels.Contacts
{
    public class Note
    {
        public Guid Id { get; private set; }
        public DateTime CreationDate { get; private set; }
        public string TextContent { get; private set; }
        public bool HasReminder { get; private set; }
        public DateTime? ReminderDate { get; private set; }
        public IEnumerable<NoteAttachment> Attachments { get; private set; }

        /// <summary>
        /// The constructor does not cross-check hasReminder against reminderDate, so a note can
        /// start flagged with no date; textContent may be null.
        /// </summary>
        public Note(Guid id, DateTime creationDate, string textContent, IEnumerable<NoteAttachment> attachments, bool hasReminder, DateTime? reminderDate)
        {
            if (attachments == null)
                throw new ArgumentNullException("attachments");

            this.Id = id;
            this.CreationDate = creationDate;
            this.TextContent = textContent;
            this.Attachments = attachments;
            this.HasReminder = hasReminder;
            this.ReminderDate = reminderDate;
        }

        internal RemoteNote AsRemoteModel()
        {
            // Select is deferred, so an attachment that cannot be converted throws when the
            // result's Attachments is enumerated, not when this method returns.
            return new RemoteNote()
            {
                Id = this.Id,
                TextContent = this.TextContent,
                HasReminder = this.HasReminder,
                ReminderDate = this.ReminderDate,
                CreationDate = CreationDate,
                Attachments = Attachments.Select(att => att.AsRemoteModel())
            };
        }

        public void SetReminderDate(DateTime newReminderDate)
        {
            // A date at or before the current local time is rejected; a reminder set for one
            // minute ago throws and leaves the note unchanged.
            if (newReminderDate <= DateTime.Now)
                throw new InvalidOperationException("Cannot set a reminder in the past");

            this.ReminderDate = newReminderDate;
            this.HasReminder = true;
        }

        public void ClearReminder()
        {
            this.ReminderDate = null;
            this.HasReminder = false;
        }
    }
}
