/*
 * File attached to a note, identified by id, type and filename. AsRemoteModel turns it into the
 * synchronization model, which accepts only some attachment types.
 */
using System;
using NorviMex.Common.Caching.Synchronization.Models;
using NorviMex.Common.DataModels.Enumerations;

namespace NorviMex.Common.DataModels.Contacts
{
    public class NoteAttachment
    {
        public Guid Id { get; private set; }
        public NoteAttachmentType Type { get; private set; }
        public string Filename { get; private set; }
        public DateTime CreationDate { get; private set; }

        public NoteAttachment(Guid id, NoteAttachmentType type, string filename, DateTime creationDate)
        {
            // A null or empty filename throws ArgumentNullException.
            if (string.IsNullOrEmpty(filename))
                throw new ArgumentNullException("filename");

            this.Id = id;
            this.Type = type;
            this.Filename = filename;
            this.CreationDate = creationDate;
        }

        internal RemoteAttachment AsRemoteModel()
        {
            // Image and Audio map to a RemoteAttachment that copies all four fields; Text and any
            // other value, including an undefined number cast to the enum, throw
            // InvalidOperationException.
            switch (this.Type)
            {
                case NoteAttachmentType.Image:
                case NoteAttachmentType.Audio:
                    return new RemoteAttachment() { Id = this.Id, Filename = this.Filename, Type = this.Type, CreationDate = this.CreationDate };

                case NoteAttachmentType.Text:
                default:
                    throw new InvalidOperationException("Can only upload audio or image attachments");
            }
        }
    }
}
