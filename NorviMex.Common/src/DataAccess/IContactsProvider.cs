using System.Collections.Generic;
using System.Threading.Tasks;
using NorviMex.Common.DataModels.Contacts;


namespace NorviMex.Common.DataAccess
{
	/// <summary>
	/// Provider for Contacts and associated data (profiles, notes).
	/// </summary>
	public interface IContactsProvider
    {
        /// <summary>
        /// Gets all of the Event Contact Manifests for the current user.
        /// </summary>
        /// <returns>A list of event contact manifests.</returns>
        Task<IEnumerable<EventContactsManifest>> GetEventContactsManifestsAsync();

        /// <summary>
        /// Retrieves a list of the Contacts from an specified Event.
        /// </summary>
        /// <returns>The contacts for event async.</returns>
        /// <param name="eventId">Event identifier.</param>
        /// <param name="textFilter">Optional text filter to reduce the results. Can be null.</param>
        Task<IEnumerable<Contact>> GetContactsForEventAsync(long eventId, string textFilter = null);

        /// <summary>
        /// Retrieves an specific contact from the contacts repository, creating
        /// a local entry for it if it doesn't already exist.
        /// </summary>
        /// <returns>The or create contact async.</returns>
        /// <param name="eventId">Event identifier.</param>
        /// <param name="contactUsername">Username for the target contact</param>
        /// <param name="name">The name of the person.</param>
        Task<Contact> GetOrCreateContactAsync(long eventId, string contactUsername, string name);

        /// <summary>
        /// Creates a new contact entry or, if it already exists,
        /// updates it with the provided rating.
        /// </summary>
        /// <param name="eventId">Event id.</param>
        /// <param name="contactUsername">Contact username.</param>
        /// <param name="name">Contact name.</param>
        /// <param name="rating">Rating for this contact.</param>
        Task<Contact> CreateOrUpdateContactAsync(long eventId, string contactUsername, string name, int rating);

        /// <summary>
        /// Removes an user contact.
        /// </summary>
        /// <returns>The contact async.</returns>
        /// <param name="eventId">Event identifier.</param>
        /// <param name="contactUsername">Contact username.</param>
        Task RemoveContactAsync(long eventId, string contactUsername);

        /// <summary>
        /// Retrieves a specific contact.
        /// </summary>
        /// <returns>The contact async.</returns>
        /// <param name="eventId">Event identifier.</param>
        /// <param name="contactUsername">Username for the target contact</param>
        Task<Contact> GetContactAsync(long eventId, string contactUsername);

        /// <summary>
        /// Retrieves all the notes for an specific contact.
        /// </summary>
        /// <returns>The notes for contact async.</returns>
        /// <param name="eventId">Event identifier.</param>
        /// <param name="contactUsername">Username for the target contact</param>
        Task<IEnumerable<Note>> GetNotesForContactAsync(long eventId, string contactUsername);

        /// <summary>
        /// Retrieves a specific note given its id.
        /// </summary>
        /// <returns>The note async.</returns>
        /// <param name="noteId">Note identifier.</param>
        Task<Note> GetNoteAsync(System.Guid noteId);

        /// <summary>
        /// Creates a new attachment for a given Note.
        /// </summary>
        /// <returns>The attachment to note async.</returns>
        /// <param name="noteId">Note identifier.</param>
        /// <param name="filename">Filename for the attachment (image/audio file).</param>
        /// <param name="type">Type of the attachment.</param>
        Task<NoteAttachment> AddAttachmentToNoteAsync(System.Guid noteId, string filename, NoteAttachmentType type);

        /// <summary>
        /// Creates a new, empty note for an specific contact.
        /// </summary>
        /// <returns>The note async.</returns>
        /// <param name="eventId">Event identifier.</param>
        /// <param name="contactUsername">Username of the target contact.</param>
        Task<Note> CreateNoteAsync(long eventId, string contactUsername);

        /// <summary>
        /// Removes an attachment from a given note.
        /// </summary>
        /// <returns>The attachment from note async.</returns>
        /// <param name="noteId">Note identifier.</param>
        /// <param name="filename">Filename for the attachment to remove.</param>
        Task<Note> RemoveAttachmentFromNoteAsync(System.Guid noteId, string filename);

        /// <summary>
        /// Updates a given Note.
        /// </summary>
        /// <returns>The note async.</returns>
        /// <param name="newNote">The Note with the new values.</param>
        Task<Note> UpdateNoteAsync(Note newNote);

        /// <summary>
        /// Removes a note from the repository.
        /// </summary>
        /// <returns>The note async.</returns>
        /// <param name="noteId">Note identifier.</param>
        Task DeleteNote(System.Guid noteId);

	}
}
