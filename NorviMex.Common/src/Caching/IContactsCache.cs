/*
 * Declares a local store of contacts, their notes and note attachments, plus event-level contact
 * manifests; contact lookups are scoped by the owner's username and an event id, while notes and
 * attachments are reached by note Guid.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using NorviMex.Common.DataModels.Contacts;
using NorviMex.Common.DataModels;

namespace NorviMex.Common.Caching
{
    public interface IContactsCache
    {
        Task<IEnumerable<EventContactsManifest>> GetEventContactsManifestsAsync(string ownerUsername);

		/// <summary>
		/// An attachment is identified by its note Guid and filename; RemoveAttachmentFromNoteAsync
		/// uses the same filename key and returns a Note.
		/// </summary>
		Task<NoteAttachment> AddAttachmentToNoteAsync(System.Guid noteId, string filename, NoteAttachmentType type);

		Task<Note> CreateNoteAsync(string ownerUsername, string contactUsername, long eventId);

		Task UpdateNoteAsync(Note noteToUpdate);

		/// <summary>
		/// Unlike CreateOrUpdateContactAsync, this takes no rating.
		/// </summary>
		Task<Contact> GetOrCreateContactAsync(string ownerUsername, long eventId, string username, string name);

        Task<Contact> CreateOrUpdateContactAsync(string ownerUsername, long eventId, string username, string name, int rating);

        Task<Contact> GetContactAsync(string ownerUsername, long eventId, string username);

        Task<IEnumerable<Contact>> GetContactsForEventAsync(string ownerUsername, long eventId, string textFilter = null);

		Task<Note> GetNoteAsync(System.Guid noteId);

        Task<IEnumerable<Note>> GetNotesForContactAsync(string ownerUsername, string contactUsername, long eventId);

		Task<Note> RemoveAttachmentFromNoteAsync(System.Guid noteId, string filename);

		Task RemoveContactAsync(string ownerUsername, string contactUsername, long eventId);

		/// <summary>
		/// DeleteNote has no Async suffix but still returns a Task.
		/// </summary>
		Task DeleteNote(System.Guid noteId);

		/// <summary>
		/// Both manifest calls take a whole NorviMexEvent rather than an event id.
		/// </summary>
		Task RemoveContactManifestIfPossibleAsync(NorviMexEvent vEvent);

		Task GenerateTemporalContactsManifestAsync(NorviMexEvent vEvent);
    }
}
