/*
 * Runs contact, note and attachment operations against an injected contacts provider and file
 * repository, and hands each outcome to the Android loader through DeliverResult. Each public
 * operation is an async void method that awaits one provider call, or a loop of them. It wraps
 * either the returned value or the caught exception in a Response tagged with a ResultType, and
 * delivers that response once. Listeners read ResponseType through IResponse to learn which
 * operation finished and which payload type to expect. The dependencies must be injected by the
 * constructor before any operation is started.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Support.V4.Content;

using Ninject;

using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels.Contacts;
using NorviMex.Common.PlatformServices;

namespace NorviMex.Droid.Loaders
{
    public class ContactsLoader : Loader
    {
        /// <summary>
        /// The source of every data operation; it is set only by ProvideDependencies and stays null
        /// until then.
        /// </summary>
        private IContactsProvider contactsProvider;

        /// <summary>
        /// Used only by the attachment-removal methods, to delete the local file after the provider
        /// has dropped the attachment.
        /// </summary>
        private IFileRepository fileRepository;

        public ContactsLoader(Context owner)
            : base(owner)
        {
            // Ninject injection on this already-built instance is expected to invoke the
            // [Inject]-marked ProvideDependencies. It runs in the constructor so the fields are
            // set before any fetch or mutation method is called.
            Configuration.ServiceLocator.Inject(this);
        }

        /// <summary>
        /// Rejects null dependencies up front, so a bad binding fails at construction. Otherwise it
        /// would surface later as a NullReferenceException inside an operation, where it would be
        /// caught and delivered as a failed Response.
        /// </summary>
        [Inject]
        public void ProvideDependencies(IContactsProvider contactsProvider, IFileRepository fileRepository)
        {
            if (contactsProvider == null)
                throw new ArgumentNullException(nameof(contactsProvider));
            if (fileRepository == null)
                throw new ArgumentNullException(nameof(fileRepository));

            this.contactsProvider = contactsProvider;
            this.fileRepository = fileRepository;
        }

        /// <summary>
        /// Tags each Response with the operation that produced it. Several operations share a tag:
        /// FetchNoteDetails, CreateNote and UpdateNote all report NoteDetails, and FetchContact,
        /// GetOrCreateContact and CreateOrUpdateContact all report SingleContact. A listener
        /// therefore cannot tell those operations apart from the tag alone.
        /// </summary>
        public enum ResultType
        {
            Unknown,
            SingleContact,
            ContactRemoval,
            ContactAddition,
            ContactsList,
            ContactManifests,
            NoteDetails,

            AttachmentRemoval,

            NoteDeletion,
            AttachmentCreation
        }

        /// <summary>
        /// A common view over both Response classes, so a listener can read the tag without knowing
        /// the payload type.
        /// </summary>
        public interface IResponse
        {
            ResultType ResponseType { get; }
        }

        /// <summary>
        /// The result of operations that return no value; the success constructor carries only the
        /// tag, and the failure constructor also carries the caught exception.
        /// </summary>
        public class Response : LoaderResponse, IResponse
        {
            public ResultType ResponseType { get; private set; }

            public Response(ResultType responseType) : base()
            {
                this.ResponseType = responseType;
            }

            public Response(ResultType responseType, Exception exception) : base(exception)
            {
                this.ResponseType = responseType;
            }
        }

        /// <summary>
        /// Carries a TResponse payload on success or the caught exception on failure, with the same
        /// tag either way.
        /// </summary>
        public class Response<TResponse> : LoaderResponse<TResponse>, IResponse
        {
            public ResultType ResponseType { get; private set; }

            public Response(ResultType responseType, TResponse response) : base(response)
            {
                this.ResponseType = responseType;
            }

            public Response(ResultType responseType, Exception exception) : base(exception)
            {
                this.ResponseType = responseType;
            }
        }

        /// <summary>
        /// Any exception from the provider is caught and turned into a failed response with the
        /// same tag, so DeliverResult runs once whether the await succeeds or fails.
        /// </summary>
        public async void FetchContactManifests()
        {
            Response<IEnumerable<EventContactsManifest>> response;
            try
            {
                var result = await this.contactsProvider.GetEventContactsManifestsAsync();

                response = new Response<IEnumerable<EventContactsManifest>>(ResultType.ContactManifests, result);
            }
            catch (Exception e)
            {
                response = new Response<IEnumerable<EventContactsManifest>>(ResultType.ContactManifests, e);
            }

            DeliverResult(response);
        }

        /// <summary>
        /// textFilter defaults to null and is passed unchanged to the provider, which decides how a
        /// null filter is treated.
        /// </summary>
        public async void FetchContacts(long eventId, String textFilter = null)
        {
            Response<IEnumerable<Contact>> response;
            try
            {
                var result = await this.contactsProvider.GetContactsForEventAsync(eventId, textFilter);

                response = new Response<IEnumerable<Contact>>(ResultType.ContactsList, result);
            }
            catch (Exception e)
            {
                response = new Response<IEnumerable<Contact>>(ResultType.ContactsList, e);
            }

            DeliverResult(response);
        }

        public async void FetchContact(long eventId, String contactUsername)
        {
            Response<Contact> response;
            try
            {
                var result = await this.contactsProvider.GetContactAsync(eventId, contactUsername);

                response = new Response<Contact>(ResultType.SingleContact, result);
            }
            catch (Exception e)
            {
                response = new Response<Contact>(ResultType.SingleContact, e);
            }

            DeliverResult(response);
        }

        public async void FetchNoteDetails(Guid noteId)
        {
            Response<Note> response;
            try
            {
                var result = await this.contactsProvider.GetNoteAsync(noteId);

                response = new Response<Note>(ResultType.NoteDetails, result);
            }
            catch (Exception e)
            {
                response = new Response<Note>(ResultType.NoteDetails, e);
            }

            DeliverResult(response);
        }

        /// <summary>
        /// Reports the newly created note under NoteDetails, the same tag used for a fetched note.
        /// </summary>
        public async void CreateNote(long eventId, String contactUsername)
        {
            Response<Note> response;
            try
            {
                var result = await this.contactsProvider.CreateNoteAsync(eventId, contactUsername);

                response = new Response<Note>(ResultType.NoteDetails, result);
            }
            catch (Exception e)
            {
                response = new Response<Note>(ResultType.NoteDetails, e);
            }

            DeliverResult(response);
        }

        /// <summary>
        /// Removes the attachment from the note first and deletes the local file only after that
        /// succeeds. If the provider call throws, the file is kept. If DeleteFile throws after the
        /// provider succeeded, the attachment is already gone but a failed response is delivered.
        /// The same filename serves as both the attachment key and the repository file name.
        /// </summary>
        public async void RemoveNoteAttachment(Guid noteId, String filename)
        {
            Response response;
            try
            {
                await this.contactsProvider.RemoveAttachmentFromNoteAsync(noteId, filename);
                this.fileRepository.DeleteFile(filename);

                response = new Response(ResultType.AttachmentRemoval);
            }
            catch (Exception e)
            {
                response = new Response(ResultType.AttachmentRemoval, e);
            }

            DeliverResult(response);
        }

        public async void RemoveNoteAttachments(Guid noteId, IEnumerable<String> filenames)
        {
            Response response;
            try
            {
                // Attachments are removed one at a time, in order. The first failure ends the
                // loop, leaving earlier attachments removed and later ones untouched, and a single
                // failed response is delivered for the whole batch. An empty sequence delivers
                // success without any provider call. A null sequence throws on enumeration and is
                // delivered as a failure.
                foreach (String filename in filenames)
                {
                    await this.contactsProvider.RemoveAttachmentFromNoteAsync(noteId, filename);
                    this.fileRepository.DeleteFile(filename);
                }

                response = new Response(ResultType.AttachmentRemoval);
            }
            catch (Exception e)
            {
                response = new Response(ResultType.AttachmentRemoval, e);
            }

            DeliverResult(response);
        }

        public async void GetOrCreateContact(long eventId, String username, String name)
        {
            Response<Contact> response;
            try
            {
                var result = await this.contactsProvider.GetOrCreateContactAsync(eventId, username, name);

                response = new Response<Contact>(ResultType.SingleContact, result);
            }
            catch (Exception e)
            {
                response = new Response<Contact>(ResultType.SingleContact, e);
            }

            DeliverResult(response);
        }

        /// <summary>
        /// The rating is passed through without any range check here.
        /// </summary>
        public async void CreateOrUpdateContact(long eventId, String username, String name, Int32 rating)
        {
            Response<Contact> response;
            try
            {
                var result = await this.contactsProvider.CreateOrUpdateContactAsync(eventId, username, name, rating);

                response = new Response<Contact>(ResultType.SingleContact, result);
            }
            catch (Exception e)
            {
                response = new Response<Contact>(ResultType.SingleContact, e);
            }

            DeliverResult(response);
        }

        public async void RemoveContact(long eventId, String contactUsername)
        {
            Response response;
            try
            {
                await this.contactsProvider.RemoveContactAsync(eventId, contactUsername);

                response = new Response(ResultType.ContactRemoval);
            }
            catch (Exception e)
            {
                response = new Response(ResultType.ContactRemoval, e);
            }

            DeliverResult(response);
        }
        
        /// <summary>
        /// Delivers the note returned by the provider, not newNote itself, under NoteDetails.
        /// </summary>
        public async void UpdateNote(Note newNote)
        {
            Response<Note> response;
            try
            {
                var result = await this.contactsProvider.UpdateNoteAsync(newNote);
                response = new Response<Note>(ResultType.NoteDetails, result);
            }
            catch (Exception e)
            {
                response = new Response<Note>(ResultType.NoteDetails, e);
            }

            DeliverResult(response);
        }

        public async void DeleteNote(Guid noteId)
        {
            Response response;
            try
            {
                await this.contactsProvider.DeleteNote(noteId);
                response = new Response(ResultType.NoteDeletion);
            }
            catch (Exception e)
            {
                response = new Response(ResultType.NoteDeletion, e);
            }

            DeliverResult(response);
        }

        /// <summary>
        /// Only registers the attachment with the provider; unlike removal, it does not touch the
        /// file repository.
        /// </summary>
        public async void AddNoteAttachment(Guid noteId, String filename, NoteAttachmentType type)
        {
            Response response;
            try
            {
                await this.contactsProvider.AddAttachmentToNoteAsync(noteId, filename, type);
                response = new Response(ResultType.AttachmentCreation);
            }
            catch (Exception e)
            {
                response = new Response(ResultType.AttachmentCreation,e);
            }

            DeliverResult(response);
        }
    }
}
