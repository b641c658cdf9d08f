using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MoreLinq;
using SQLite.Net;
using NorviMex.Common.Caching.SQLite.Internals;
using NorviMex.Common.Caching.SQLite.Internals.Models;
using NorviMex.Common.Caching.Synchronization;
using NorviMex.Common.Caching.Synchronization.Listeners;
using NorviMex.Common.Caching.Synchronization.Models;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels;
using NorviMex.Common.DataModels.Contacts;
using NorviMex.Common.DataModels.Enumerations;
using NorviMex.Common.DataModels.Responses;
using NorviMex.Common.Exceptions;
using NorviMex.Common.Internationalization;
using NorviMex.Common.PlatformServices;
using NorviMex.Common.Utility;

namespace NorviMex.Common.Caching.SQLite
{
	/// <summary>
	///     Class responsable of synchronizing local disk storage with the server. 
	/// </summary>
	internal class SQLiteSynchronizationController : ICacheSyncController
	{
#region Private Fields

		readonly ISQLiteWorkProcessor workProcessor;
		readonly IRemoteContactsProvider contactsProvider;
		readonly IRemoteExhibitorsProvider exhibitorsProvider;
		readonly IRemoteAdvertisementsProvider advertisementsProvider;
		readonly IFileRepository fileRepository;
		readonly IAuthenticationStore authStore;
		readonly IContactsCache contactsCache;
		readonly IEventsCache eventsCache;
		readonly IImagesCache imagesCache;
		readonly IDateTimeZoneConverter dateTimeConverter;
		readonly IFileProvider fileProvider;
		readonly IEventsProvider eventsProvider;
		readonly IEnumerable<ICacheSyncCompletedListener> cacheSyncListeners;

		/// <summary>
		/// 	The currently logged username
		/// </summary>
		string currentUsername {
			get {
				return authStore.CachedProfile.Username;
			}
		}

#endregion

#region Ctor

		/// <summary>
		///     Initializes a new instance of the
		///     <see cref="NorviMex.Common.Caching.SQLite.SQLiteSynchronizationController" />
		///     class.
		/// </summary>
		/// <param name='workProcessor'>
		///     A work processor to execute script operations
		/// </param>
		/// <param name='contactsProvider'>
		///     A Provider for contacts storage and synchronization.
		/// </param>
		/// <param name='fileRepository'>
		///     A repository for files on the device filesystem
		/// </param>
		/// <param name='fileProvider'>
		///     A providers to manipulate files exchange with the server
		/// </param>
		/// <param name='authStore'>
		///     The authentification store
		/// </param>
		/// <param name='contactsCache'>
		///     A library to manipulate client-side storage for contacts
		/// </param>
		/// <param name='eventsCache'>
		///     A library to manipulate client-side storage for events and talks.
		/// </param>
		/// <param name='imagesCache'>
		///     A library to manipulate client-side images caching.
		/// </param>
		/// <param name='eventsProvider'>
		///     A provider to manipulate exchange of events and talks.
		/// </param>
		/// <param name='cacheSyncListeners'>
		/// 	An enumerable of Cache Sync listeners
		/// </param>
		public SQLiteSynchronizationController(
			ISQLiteWorkProcessor workProcessor,
			IRemoteContactsProvider contactsProvider,
			IRemoteExhibitorsProvider exhibitorsProvider,
			IFileRepository fileRepository,
			IFileProvider fileProvider,
			IAuthenticationStore authStore,
			IContactsCache contactsCache,
			IEventsCache eventsCache,
			IImagesCache imagesCache,
			IDateTimeZoneConverter dateTimeConverter,
			IEventsProvider eventsProvider,
			IEnumerable<ICacheSyncCompletedListener> cacheSyncListeners,
			IRemoteAdvertisementsProvider advertisementsProvider
		)
		{

			if (workProcessor == null) {
				throw new ArgumentNullException("workProcessor");
			}
			if (contactsProvider == null) {
				throw new ArgumentNullException("contactsProvider");
			}
			if (exhibitorsProvider == null) {
				throw new ArgumentNullException("exhibitorsProvider");
			}
			if (fileRepository == null) {
				throw new ArgumentNullException("fileRepository");
			}
			if (fileProvider == null) {
				throw new ArgumentNullException("fileProvider");
			}
			if (authStore == null) {
				throw new ArgumentNullException("authStore");
			}
			if (contactsCache == null) {
				throw new ArgumentNullException("contactsCache");
			}
			if (eventsCache == null) {
				throw new ArgumentNullException("eventsCache");
			}
			if (imagesCache == null) {
				throw new ArgumentNullException("imagesCache");
			}
			if (dateTimeConverter == null) {
				throw new ArgumentNullException("dateTimeConverter");
			}
			if (eventsProvider == null) {
				throw new ArgumentNullException("eventsProvider");
			}
			if (cacheSyncListeners == null) {
				throw new ArgumentNullException("cacheSyncListeners");
			}
			if (advertisementsProvider == null) {
				throw new ArgumentNullException("advertisementsProvider");
			}

			this.workProcessor = workProcessor;
			this.contactsProvider = contactsProvider;
			this.exhibitorsProvider = exhibitorsProvider;
			this.advertisementsProvider = advertisementsProvider;
			this.fileRepository = fileRepository;
			this.fileProvider = fileProvider;
			this.authStore = authStore;
			this.contactsCache = contactsCache;
			this.eventsCache = eventsCache;
			this.imagesCache = imagesCache;
			this.dateTimeConverter = dateTimeConverter;
			this.eventsProvider = eventsProvider;
			this.cacheSyncListeners = cacheSyncListeners;
		}

#endregion

#region ICacheSyncController

		/// <summary>
		/// 	SynchronizeDataAsync this instance.
		/// </summary>
		/// <returns>
		/// 	The <see cref="Task"/>.
		/// </returns>
		public async Task SynchronizeDataAsync()
		{
			// The event list is fetched once up front and shared by the exhibitor and
			// advertisement steps; if this call throws, nothing is synchronized and no listener is
			// notified.
			var userEvents = await this.eventsProvider.GetUserEventsAsync();
			// Contacts go first; SynchronizeContactsAsync swallows its own failures, so a contact
			// problem never stops the exhibitor and advertisement refresh.
			await SynchronizeContactsAsync();
			await SynchronizeExhibitorsAsync(userEvents);
			await SynchronizeAdvertisementsAsync(userEvents);
			// Listeners are awaited one at a time in registration order, and an exception from one
			// is dropped so the remaining listeners still run.
			foreach (var listener in cacheSyncListeners) {
				try {
					await listener.OnCacheSyncCompletedAsync();
				} catch (Exception) {
				}
			}
		}

		/// <summary>
		/// 	Uploads the current user's note attachments that the server does not have yet, and
		/// 	downloads those missing on this device. A file that fails is tried again at the next
		/// 	synchronization.
		/// </summary>
		/// <returns>
		/// 	The <see cref="Task"/>.
		/// </returns>
		public async Task SynchronizeFilesAsync()
		{
			var username = currentUsername;
			var attachments = await workProcessor.PostSQLiteQuery(connection => (
				from cNote in connection.Table<CachedContactNote>().Where(cNote => cNote.OwnerUsername == username)
				from cAttach in connection.Table<CachedContactNoteAttachment>().Where(cAttach => cAttach.NoteId == cNote.Id && !cAttach.MarkedForDeletion)
				select cAttach
			).ToList());

			foreach (var attachment in attachments) {
				try {
					if (!attachment.UploadedToServer && fileRepository.FileExists(attachment.Filename)) {
						await fileProvider.UploadFileAsync(fileRepository.GetReadableFileStream(attachment.Filename), attachment.Filename, FileContainer.NoteAttachments);
						attachment.UploadedToServer = true;
					}
					else if (attachment.UploadedToServer && !attachment.ExistsOnClient) {
						using (var fileStream = await fileProvider.DownloadFileAsStreamAsync(attachment.Filename, FileContainer.NoteAttachments)) {
							await fileRepository.StoreFileAsync(fileStream, attachment.Filename);
						}
						attachment.ExistsOnClient = true;
					}
					else {
						continue;
					}
					await workProcessor.PostSQLiteCommand(connection => connection.Update(attachment));
				}
				catch (Exception) {
					continue;
				}
			}
		}

#endregion

#region ICacheSynchronizationController

		/// <summary>
		/// Synchronizes the beacon payloads of the events that the user is enrolled in. Including the talks.
		/// </summary>
		/// <returns>The <see cref="Task"/>.</returns>
		/// <param name="userEvents">User events.</param>
		async Task SynchronizeBeaconPayloadsAsync(IEnumerable<NorviMexEvent> userEvents)
		{
			if (userEvents == null) {
				throw new ArgumentNullException("userEvents");
			}
			try {
				// Reads the profile directly; if no profile is cached this throws and is swallowed
				// by the catch below, leaving events and talks unchanged.
				var username = authStore.CachedProfile.Username;
				await eventsCache.StoreEventsForUserAsync(username, userEvents);
				// Talks are fetched and stored per event, so a failure on one event skips that
				// event and every event after it, because the catch is outside the loop.
				foreach (var vEvent in userEvents) {
					var talks = await eventsProvider.GetTalksOverviewForEventAsync(vEvent.Id);
					await eventsCache.StoreTalksForEventIdAsync(vEvent.Id, talks);
					imagesCache.PreloadImage(vEvent.CoverImageURL);
					// The banner is optional; the cover image is preloaded unconditionally.
					if (vEvent.Banner != null) {
						imagesCache.PreloadImage(vEvent.Banner.ImageUrl);
					}
				}
			} catch (Exception) {
				return;
			}
		}

		/// <summary>
		/// Synchronizes the contact manifests from server to client.
		/// </summary>
		/// <returns>The contact manifests.</returns>
		private async Task SynchronizeContactManifestsAsync()
		{
			// The remote list is fetched before the local rows are touched, so a network failure
			// leaves the cached manifests as they were.
			var newManifests = await contactsProvider.GetRemoteContactManifestsAsync(); 
			// Captured into a local so the SQL predicate compares against a plain value rather
			// than a property read on each evaluation.
			var username = currentUsername;
			await workProcessor.PostSQLiteCommand(connection => {
				// Remote all rows corresponsing to username
				connection.Table<CachedEventContactManifest>().Delete(manifest => manifest.OwnerUsername == username);

				// Insert rows from newManifest
				foreach(var manifest in newManifests) {
					// The property is read again here inside the command; it yields the same owner
					// as the captured username as long as the profile does not change during the
					// sync.
					var cachedManifest = new CachedEventContactManifest(this.currentUsername, manifest);
					connection.InsertOrReplace(cachedManifest);
				}
				
			});
		}

		/// <summary>
		/// Synchronizes the contacts of the current user, including notes and attachments of those notes.
		/// </summary>
		/// <returns>The <see cref="Task"/></returns>
		private async Task SynchronizeContactsAsync()
		{
			//stop if there's a problem with the manifest
			try {
				// Each step below runs only if every earlier step succeeded; a failure returns
				// quietly, so local deletions are attempted before local changes are pushed, and
				// nothing is downloaded until the push has finished.
				await SynchronizeContactManifestsAsync();
			}
			catch (Exception) {
				return;
			}

			//stop if there's a problem deleting the contacts marked for deletion
			try {
				await DeleteMarkedContactsAsync();
			}
			catch (Exception) {
				return;
			}

			//stop if there's a problem deleting the notes and attachments marked for deletion
			try {
				await DeleteMarkedNotesAsync();
				await DeleteMarkedAttachments();
			}
			catch (Exception) {
				return;
			}

			//stop if there are any problems publishing local changes
			try {
				await PushUpdatedContactsAsync();
			}
			catch (Exception) {
				return;
			}


			//fetch the new contacts and merge with local
			try {
				// A failed download is ignored, since the earlier steps have already completed.
				await DownloadUpdatedContactsAsync();
			}
			catch (Exception) {

			}
		}

		/// <summary>
		/// Tells if the user has contacts
		/// </summary>
		/// <returns>If the user has contacts.</returns>
		private async Task<bool> UserHasContactsAsync()
		{
			var username = currentUsername;
			return await workProcessor.PostSQLiteQuery(connection => 
				connection.Table<CachedNorviMexContact>().Any(
					contact => contact.OwnerUsername == username
				)
			);
		}

		/// <summary>
		/// Deletes the contacts which are locally marked for deletion.
		/// </summary>
		/// <returns>The <see cref="Task"/></returns>
		private async Task DeleteMarkedContactsAsync()
		{
			var username = currentUsername;
			//only delete when the user has contacts
			if (!await UserHasContactsAsync()) return;
			// The query is materialized with ToList before grouping, so the grouping runs in
			// memory on a snapshot taken before any deletion.
			var groupedContacts = (await workProcessor.PostSQLiteQuery(connection => 
				from contact in connection.Table<CachedNorviMexContact>().Where(
				contact => contact.OwnerUsername == username && contact.MarkedForDeletion
				).ToList().AsEnumerable<CachedNorviMexContact>()
				select contact
			)).GroupBy(contact => contact.UploadedToServer);

			// Contacts already uploaded must be deleted on the server first; contacts never
			// uploaded exist only locally and can be dropped straight away.
			var uploadedContactGroups = groupedContacts.Where(grouping => grouping.Key);

			var remoteContacts = uploadedContactGroups.SelectMany(grouping => grouping);

			var localContacts = groupedContacts.Where(grouping => !grouping.Key).SelectMany(grouping => grouping
			);

			//store all the deleted contacts, and remove them from db 
			var deletedRemoteContacts = new List<CachedNorviMexContact>();
			// A contact whose remote delete fails stays in the database, still marked, and is
			// retried on the next sync.
			foreach (var remoteContact in remoteContacts) {
				try {
					await contactsProvider.DeleteRemoteContactAsync(remoteContact.ContactUsername, remoteContact.EventId);
					deletedRemoteContacts.Add(remoteContact);

				} catch (Exception) {
					continue;
				}
			}
			// This sequence is lazy and is enumerated twice below, once for the notes and once
			// inside the command; both passes see the same contacts because the sources are
			// already in memory.
			var contactsToDelete = localContacts.Concat(deletedRemoteContacts);

			foreach (var contactToDelete in contactsToDelete) {
				// Notes and their attachments are removed before the contact row, so no note is
				// left pointing at a contact that no longer exists.
				var notesToDelete = await workProcessor.PostSQLiteQuery(connection => 
					connection.Table<CachedContactNote>().Where(
					note => note.EventId == contactToDelete.EventId &&
						note.OwnerUsername == contactToDelete.OwnerUsername &&
						note.ContactUsername == contactToDelete.ContactUsername
					)
				);
				await DeleteNotesAsync(notesToDelete);
			}

			// All contact removals run in a single posted command, after every note removal has
			// finished.
			await workProcessor.PostSQLiteCommand(connection => {
				foreach (var contactToDelete in contactsToDelete) {
					//Delete the contact
					connection.Table<CachedNorviMexContact>().Delete(
						contact =>
						contact.EventId == contactToDelete.EventId &&
							contact.OwnerUsername == contactToDelete.OwnerUsername &&
							contact.ContactUsername == contactToDelete.ContactUsername
					);

					//If there are no more contacts with the contact username, delete the identity too.
					if (!connection.Table<CachedNorviMexContact>().Any(
						contact => 
						contact.ContactUsername == contactToDelete.ContactUsername &&
							contact.EventId == contactToDelete.EventId &&
							contact.OwnerUsername != username)
					) {
						// The identity is shared per event and contact username; it is removed
						// only when no contact row of another owner still refers to it.
						connection.Table<CachedNorviMexIdentity>().Delete(identity => 
							identity.EventId == contactToDelete.EventId &&
								identity.Username == contactToDelete.ContactUsername
						);
					}
				}
			});
		}

		/// <summary>
		/// Deletes notes, and their respective attachments, which are locally marked for deletion.
		/// </summary>
		/// <returns>The <see cref="Task"/></returns>
		private async Task DeleteMarkedNotesAsync()
		{
			var username = currentUsername;
			// Same split as for contacts: uploaded notes need a remote delete first, local-only
			// notes are deleted immediately.
			var groupedNotes = (await workProcessor.PostSQLiteQuery(connection => 
				from cNote in connection.Table<CachedContactNote>().Where(cNote => cNote.MarkedForDeletion && cNote.OwnerUsername == username).ToList().AsEnumerable<CachedContactNote>()
				select cNote
			)).GroupBy(cNote => cNote.UploadedToServer);

			var uploadedNoteGroups = groupedNotes.Where(grouping => grouping.Key);

			var remoteNotes = uploadedNoteGroups.SelectMany(grouping => grouping);

			var localNotes = groupedNotes.Where(grouping => !grouping.Key).SelectMany(grouping => grouping
			);

			// This holds notes whose remote deletion succeeded; notes whose remote delete fails
			// keep their mark and are retried later.
			var deletedRemoteNotes = new List<CachedContactNote>();
			foreach (var note in remoteNotes) {
				try {
					await contactsProvider.DeleteRemoteNote(note.Id);
					deletedRemoteNotes.Add(note);
				} catch (Exception) {
					continue;
				}
			}
			var notesToDelete = localNotes.Concat(deletedRemoteNotes);

			await DeleteNotesAsync(notesToDelete);
		}

		/// <summary>
		/// Deletes attachments which are locally marked for deletion.
		/// </summary>
		/// <returns>The <see cref="Task"/></returns>
		private async Task DeleteMarkedAttachments()
		{
			var username = currentUsername;
			// Unlike contacts and notes, this query does not filter by owner, so marked
			// attachments of every user on the device are processed.
			var groupedAttachments = (await workProcessor.PostSQLiteQuery(connection => 
				connection.Table<CachedContactNoteAttachment>().Where(cAttachment => cAttachment.MarkedForDeletion).ToList()
			)).GroupBy(cAttach => cAttach.UploadedToServer);

			var uploadedAttachmentGroups = groupedAttachments.Where(grouping => grouping.Key);

			var remoteAttachments = uploadedAttachmentGroups.SelectMany(grouping => grouping
			);

			var localAttachments = groupedAttachments.Where(grouping => !grouping.Key).SelectMany(grouping => grouping
			);

			var deletedRemoteAttachment = new List<CachedContactNoteAttachment>();
			foreach (var attachment in remoteAttachments) {
				try {
					await contactsProvider.DeleteRemoteAttachment(attachment.Id);
					deletedRemoteAttachment.Add(attachment);
				} catch (Exception) {
					continue;
				}
			}

			// Only the database rows are removed here; the files on disk are left in place.
			await workProcessor.PostSQLiteCommand(connection => {
				var attachmentsToDelete = deletedRemoteAttachment.Concat(localAttachments);

				foreach (var attachment in attachmentsToDelete) {
					connection.Table<CachedContactNoteAttachment>().Delete(cAttach => cAttach.Id == attachment.Id);
				}

			});
		}

		/// <summary>
		/// Deletes the locally marked for delete contacts, their notes, and the attachments of those notes.
		/// </summary>
		/// <returns>The <see cref="Task"/></returns>
		/// <param name="notesToDelete">The notes to delete.</param>
		private async Task DeleteNotesAsync(IEnumerable<CachedContactNote> notesToDelete)
		{
			if (notesToDelete == null) {
				throw new ArgumentNullException("notesToDelete");
			}
			await workProcessor.PostSQLiteCommand(connection => {
				foreach (var noteToDelete in notesToDelete) {
					// Each attachment's file is removed together with its row, before the parent
					// note row is deleted.
					foreach (var attachmentToDelete in connection.Table<CachedContactNoteAttachment>().Where(attachment => attachment.NoteId == noteToDelete.Id)) {
						connection.Table<CachedContactNoteAttachment>().Delete(attachment => attachment.Id == attachmentToDelete.Id);
						fileRepository.DeleteFile(attachmentToDelete.Filename);
					}
					connection.Table<CachedContactNote>().Delete(note => note.Id == noteToDelete.Id);
				}
			});
		}

		/// <summary>
		/// Pushes the updated contacts.
		/// </summary>
		/// <returns>The <see cref="Task"/></returns>
		private async Task PushUpdatedContactsAsync()
		{
			var username = currentUsername;
			if (!await UserHasContactsAsync()) {
				return;
			}
			// A contact needs pushing when its own row is not uploaded, or when any of its notes
			// is not uploaded even though the contact itself is.
			var localContacts = (await workProcessor.PostSQLiteQuery(connection => {
				var contactsWithOutdatedNotes = (
					from cNote in connection.Table<CachedContactNote>().Where(cNote => !cNote.UploadedToServer && cNote.OwnerUsername == username)
					from cContact in connection.Table<CachedNorviMexContact>().Where(cContact => cContact.EventId == cNote.EventId && cContact.OwnerUsername == cNote.OwnerUsername && cContact.ContactUsername == cNote.ContactUsername)
					select cContact
				).ToList().AsEnumerable<CachedNorviMexContact>();

				var outdatedContacts = (
					from cContact in connection.Table<CachedNorviMexContact>()
					where cContact.OwnerUsername == username && !cContact.UploadedToServer
					select cContact
				).ToList().AsEnumerable<CachedNorviMexContact>();

				// A contact can appear in both lists; DistinctBy keeps one per event and contact
				// username, so it is uploaded only once.
				return contactsWithOutdatedNotes.Concat(outdatedContacts).DistinctBy(cContact => new { cContact.EventId, cContact.ContactUsername });
			})).Select(cContact => cContact.AsRemoteModel(dateTimeConverter));

			foreach (var contact in localContacts) {

				// The notes are read from the cache, not built from the query above, so the upload
				// carries every note of the contact and not only the changed ones.
				var contactNotes = (
					from note in await contactsCache.GetNotesForContactAsync(username, contact.Username, contact.EventId)
					select note
				);

				contact.Notes = contactNotes.Select(note => note.AsRemoteModel());

				// A failed upload skips the flag updates, so the contact and its notes stay
				// pending and are picked up again on the next sync.
				try {
					await contactsProvider.UploadContactAsync(contact);
					await this.workProcessor.PostSQLiteCommand(connection => {
						var contactRecord = 
							connection.GetContactOrReturnNull(username, contact.Username, contact.EventId);
						if (contactRecord != null) {
							contactRecord.UploadedToServer = true;
							// The upload flag is set only after the server accepted the contact,
							// which is what lets a later merge treat a missing remote note as a
							// remote deletion.
							connection.InsertOrReplace(contactRecord);
						}

						foreach (var note in contactNotes) {
							var noteRecord = connection.GetNoteOrReturnNull(note.Id);
							if (noteRecord != null) {
								noteRecord.UploadedToServer = true;
								connection.Update(noteRecord);
								foreach (var attachment in note.Attachments) {
									var attachmentRecord = 
										connection.GetAttachmentOrReturnNull(attachment.Id);
									if (attachmentRecord != null) {
										connection.Update(attachmentRecord);
									}
								}
							}
						}
					});

				}
				catch (Exception) {
					continue;
				}
			}
		}

		/// <summary>
		/// Downloads the updated contacts from the network.
		/// </summary>
		/// <returns>The <see cref="Task"/></returns>
		private async Task DownloadUpdatedContactsAsync()
		{ 
			var remoteContacts = await this.contactsProvider.GetRemoteContactsAsync();

			foreach (var remoteContact in remoteContacts)
			{
				// The existence check decides between a plain insert and a merge that keeps
				// pending local notes.
				var contactExistsLocally = await workProcessor.PostSQLiteQuery(connection =>
					connection.Table<CachedNorviMexContact>().Any(cContact => 
						cContact.OwnerUsername == this.currentUsername && cContact.EventId == remoteContact.EventId && 
						cContact.ContactUsername == remoteContact.Username
					)
				);
				
				//if contact doesn't exist locally, insert it
				if (!contactExistsLocally)
				{
					await InsertRemoteContactAsync(remoteContact);
				}
				//if contact exists locally, do the crazy merging
				else 
				{
					await MergeRemoteContactAsync(remoteContact);
				}
			}
		}

		/// <summary>
		/// Inserts the remote contact in the local DB.
		/// </summary>
		/// <returns>The <see cref="Task"/></returns>
		/// <param name="remoteContact">Remote contact.</param>
		private async Task InsertRemoteContactAsync(RemoteContactWithIdentity remoteContact)
		{
			if (remoteContact == null) {
				throw new ArgumentNullException("remoteContact");
			}
			var newContact = new CachedNorviMexContact(
				remoteContact, currentUsername, dateTimeConverter
			);

			await workProcessor.PostSQLiteCommand(connection => 
				connection.Insert(newContact)
			);
			//inserts the contact identity data if server returns it for the remote contact
			if (remoteContact.HasIdentity)
			{
				var newIdentity = new CachedNorviMexIdentity(
					remoteContact
				);

				await workProcessor.PostSQLiteCommand(connection => 
					connection.InsertOrReplace( newIdentity )
				);
			}
			//if the remote contact has any notes, insert them as well and the attachments
			if (remoteContact.Notes != null)
			{
				foreach (var remoteNote in remoteContact.Notes)
				{
					var newNote = new CachedContactNote(
						remoteNote, remoteContact.EventId, currentUsername, remoteContact.Username, dateTimeConverter
					);

					await workProcessor.PostSQLiteCommand(connection => 
						connection.Insert(newNote)
					);

					if (remoteNote.Attachments != null) {
						foreach (var remoteAttachment in remoteNote.Attachments) {
							var newAttachment = new CachedContactNoteAttachment(
								remoteAttachment, newNote.Id, dateTimeConverter
							);
							newAttachment.UploadedToServer = true;
							// ExistsOnClient records whether the file is already on the device, so
							// only missing files need fetching later.
							newAttachment.ExistsOnClient = fileRepository.FileExists(remoteAttachment.Filename);

							await workProcessor.PostSQLiteQuery(connection => 
								connection.Insert(newAttachment)
							);
						}
					}
				}
			}
		}

		/// <summary>
		/// Merges the remote contact with its local version.
		/// </summary>
		/// <returns>The <see cref="Task"/></returns>
		/// <param name="remoteContact">Remote contact.</param>
		private async Task MergeRemoteContactAsync(RemoteContactWithIdentity remoteContact)
		{
			if (remoteContact == null) {
				throw new ArgumentNullException("remoteContact");
			}
			var notesToDelete = new List<CachedContactNote>();
			var notesToInsert = new List<RemoteNote>();

			//Get the info necessary to update files on the file system
			var mustRenamePhotoFile = false;
			var newPhotoFilename = "";
			var currentPhotoFilename = "";
			//First update record on the DB
			await workProcessor.PostSQLiteCommand(connection => {

				//Update the contact by replacing the record in the DB
				var cachedContact = connection.Table<CachedNorviMexContact>().FirstOrDefault(
					cContact => cContact.OwnerUsername == currentUsername && cContact.EventId == remoteContact.EventId && 
						cContact.ContactUsername == remoteContact.Username
				);
				if (cachedContact == null) {
					// Reached only if the contact disappeared between the existence check and this
					// merge.
					throw new ResourceNotFoundException("Could not find the contact to update");
				}
				// A differing photo URL means the cached file must be moved to the name taken from
				// the new URL; the old name is captured before the update overwrites it.
				if (cachedContact.PhotoFilename != remoteContact.PhotoUrl) {
					mustRenamePhotoFile = true;
					newPhotoFilename = System.IO.Path.GetFileName(remoteContact.PhotoUrl);
					currentPhotoFilename = cachedContact.PhotoFilename;
				}

				cachedContact.UpdateFromRemoteModel(remoteContact, dateTimeConverter);

				connection.InsertOrReplace(cachedContact);


				//Update Or insert the identity if the remote identity is not null

				var cachedIdentityMatch = connection.Table<CachedNorviMexIdentity>().FirstOrDefault(
					cIdentity => cIdentity.EventId == remoteContact.EventId && cIdentity.Username == remoteContact.Username
				);

				if (cachedIdentityMatch == null) {
					if (remoteContact.HasIdentity) {
						cachedIdentityMatch = new CachedNorviMexIdentity(remoteContact);
					}
				}
				else {
					cachedIdentityMatch.UpdateFromRemoteModel(remoteContact);
				}

				if (cachedIdentityMatch != null) {
					connection.InsertOrReplace(cachedIdentityMatch);
				}

				// Materialized before the join, so the left join below runs in memory over a fixed
				// set of local notes.
				var localNotes = connection.Table<CachedContactNote>().Where(cNote => cNote.ContactUsername == remoteContact.Username && cNote.EventId == remoteContact.EventId && cNote.OwnerUsername == currentUsername).ToList().AsEnumerable<CachedContactNote>();

				var remoteNotes = remoteContact.Notes ?? new RemoteNote[0];

				// Left join from local to remote: each local note is paired with its remote match
				// by Id, or with null when the server no longer has it.
				var notesJoin =
					from localNote
					in localNotes
					
					join
				    remoteNote
					in remoteNotes
					on localNote.Id equals remoteNote.Id
					into matchingRemoteNotes
					
					from remoteNote
					in matchingRemoteNotes.DefaultIfEmpty()

					select new { Remote = remoteNote, Local = localNote };
				// ...and the notes that exist only remotely, paired with null, make it a full outer join.
				notesJoin = notesJoin.Concat(remoteNotes.Where(remoteNote => localNotes.All(localNote => localNote.Id != remoteNote.Id))
					.Select(remoteNote => new { Remote = remoteNote, Local = (CachedContactNote)null }));

				foreach (var noteJoin in notesJoin) {
					var localNote = noteJoin.Local;
					var remoteNote = noteJoin.Remote;

					if (localNote == null && remoteNote == null) {
						throw new InvalidOperationException("Notes merging - Both the remote and local note are null. WTF?");
					}
					
					// A note that exists only remotely is inserted with its attachments.
					if (localNote == null) {
						notesToInsert.Add(remoteNote);
					}
					else if (remoteNote == null) {
						if (localNote.UploadedToServer) { //if the note was successfully uploaded, then a null note means that it was deleted remotely
							notesToDelete.Add(localNote);
						}
						//else, it was added locally, don't do anything since the postdata is already in remote change queue
					}
					else {
						localNote.UpdateFromRemoteModel(remoteNote, dateTimeConverter);
						connection.Update(localNote);
					}
				}
			});

			//then wipe all the data marked as deleted locally and remotely
			await DeleteNotesAsync(notesToDelete);

			//then insert the notes that only exist remotely
			foreach (var noteToInsert in notesToInsert) {
				await InsertRemoteNoteAsync(noteToInsert, remoteContact.EventId, remoteContact.Username, currentUsername);
			}

			// Then rename the photo file if needed
			if (mustRenamePhotoFile && fileRepository.FileExists(currentPhotoFilename) && !fileRepository.FileExists(newPhotoFilename)) {
				await fileRepository.MoveFileAsync(currentPhotoFilename, newPhotoFilename);
			}
		}

		/// <summary>
		/// Inserts the remote note, and its attachments in the local DB.
		/// </summary>
		/// <returns>The <see cref="Task"/></returns>
		/// <param name="remoteNote">Remote note.</param>
		/// <param name="eventId">Event identifier.</param>
		/// <param name="contactUsername">Contact username.</param>
		/// <param name="ownerUsername">Owner username.</param>
		private async Task InsertRemoteNoteAsync(RemoteNote remoteNote, long eventId, string contactUsername, string ownerUsername)
		{
			// Empty names are rejected as well, because notes are keyed by owner and contact
			// username.
			if (string.IsNullOrEmpty(ownerUsername)) {
				throw new ArgumentNullException("ownerUsername");
			}
			if (string.IsNullOrEmpty(contactUsername)) {
				throw new ArgumentNullException("contactUsername");
			}

			var newNote = new CachedContactNote(
				remoteNote, eventId, ownerUsername, contactUsername, dateTimeConverter
			);

			await workProcessor.PostSQLiteCommand(connection =>
				connection.Insert(newNote)
			);

			var attachmentsToInsert = new List<RemoteAttachment>();
			var attachmentsToDelete = new List<CachedContactNoteAttachment>();
			var filesToRename = new List<Tuple<string, string>>();
			 
			// Attachment rows are matched by the remote note Id, the same key used when the note
			// row was inserted above.
			await workProcessor.PostSQLiteCommand(
				connection => {
					//Build query for getting all local attachments for the note
					var localAttachments = connection.Table<CachedContactNoteAttachment>().Where(cAttach => cAttach.NoteId == remoteNote.Id).ToList().AsEnumerable<CachedContactNoteAttachment>();

					var remoteAttachments = remoteNote.Attachments ?? new RemoteAttachment[0];

					var attachmentsJoin =
						from localAttachment
						in localAttachments
					
						join
						remoteAttachment
						in remoteAttachments
						on localAttachment.Id equals remoteAttachment.Id
						into matchingRemoteAttachments

						from remoteAttachment
						in matchingRemoteAttachments.DefaultIfEmpty()

						select new { Remote = remoteAttachment, Local = localAttachment };
					attachmentsJoin = attachmentsJoin.Concat(remoteAttachments.Where(remoteAttachment => localAttachments.All(localAttachment => localAttachment.Id != remoteAttachment.Id))
						.Select(remoteAttachment => new { Remote = remoteAttachment, Local = (CachedContactNoteAttachment)null }));

					foreach (var attachmentJoin in attachmentsJoin) {
						var localAttachment = attachmentJoin.Local;
						var remoteAttachment = attachmentJoin.Remote;
						
						if (localAttachment == null && remoteAttachment == null) {
							throw new InvalidOperationException("Notes merging - Cannot operate on null operands");
						}
						
						if (localAttachment == null) {
							attachmentsToInsert.Add(remoteAttachment);
						}
						else if (remoteAttachment == null) {
							if (localAttachment.UploadedToServer) {
								attachmentsToDelete.Add(localAttachment);
							}
						}
						else {
							// A changed filename is recorded so the file on disk can follow the
							// record once the database work is done.
							if (localAttachment.Filename != remoteAttachment.Filename) {
								filesToRename.Add(
									Tuple.Create(localAttachment.Filename, remoteAttachment.Filename)
								);
							}
							
							localAttachment.UpdateFromRemoteModel(remoteAttachment, dateTimeConverter);
							connection.Update(localAttachment);
						}
					}
				}
			);

			foreach (var attachmentToInsert in attachmentsToInsert) {
				var newAttachment = new CachedContactNoteAttachment(
					attachmentToInsert, remoteNote.Id, dateTimeConverter
				);
				// As for a remote contact's notes: the server has the file, which SynchronizeFilesAsync brings if missing.
				newAttachment.UploadedToServer = true;
				newAttachment.ExistsOnClient = fileRepository.FileExists(attachmentToInsert.Filename);
				await workProcessor.PostSQLiteCommand(connection => 
					connection.Insert(newAttachment)
				);
			}
			foreach (var attachmentToDelete in attachmentsToDelete) {
				await workProcessor.PostSQLiteCommand(connection => 
					connection.Delete(attachmentToDelete)
				);
			}
			foreach (var file in filesToRename) {
				var filename = file.Item1;
				var newFilename = file.Item2;
				// As with photos, a rename never overwrites an existing file and is skipped if the
				// source is gone.
				if (fileRepository.FileExists(filename) && !fileRepository.FileExists(newFilename)) {
					await fileRepository.MoveFileAsync(filename, newFilename);
				}
			}
		}

		/// <summary>
		///     Synchronizes the exhibitors.
		/// </summary>
		/// <returns>
		///     The exhibitors.
		/// </returns>
		/// <param name='userEvents'>
		///     User events.
		/// </param>
		private async Task SynchronizeExhibitorsAsync(IEnumerable<NorviMexEvent> userEvents)
		{
			if (userEvents == null) {
				throw new ArgumentNullException("userEvents");
			}
			// Only events that have exhibitors are refreshed; the others keep their cached rows
			// untouched.
			foreach (var userEvent in userEvents.Where(vEvent => vEvent.HasExhibitors)) {
				IEnumerable<Exhibitor> exhibitors;
				try {
					exhibitors = await exhibitorsProvider.GetRemoteExhibitorsAsync(userEvent.Id);
				}
				catch (ExhibitorsSyncNotNeededException){
					// We don't need to sync this guy's exhibitors, probably because he's Premium
					continue;
				}

				// The old rows of this event are wiped before the new list is written, so
				// exhibitors absent from the new list disappear; a failure after this point leaves
				// the event partially filled.
				await workProcessor.PostSQLiteCommand(connection => {
					//Remove all previous records
					connection.Table<CachedExhibitorPhoneNumber>().Delete(pN => pN.EventId == userEvent.Id);
					connection.Table<CachedExhibitorProduct>().Delete(eP => eP.EventId == userEvent.Id);
					connection.Table<CachedExhibitor>().Delete(cE => cE.EventId == userEvent.Id);
					connection.Table<CachedExhibitionPavilion>().Delete(pavilion => pavilion.EventId == userEvent.Id);
					connection.Table<CachedExhibitorCountry>().Delete(eC => eC.EventId == userEvent.Id);
				});

				var allInserted = exhibitors.Any();
				foreach (var exhibitor in exhibitors) {
					var pavilion = new CachedExhibitionPavilion(userEvent.Id, exhibitor.PavilionName);
					//fetching the pavilion gives its ID after insert
					var pavilionId = await workProcessor.PostSQLiteQuery(connection => {
						connection.Insert(pavilion);			
						var existingRecord = connection.Table<CachedExhibitionPavilion>().FirstOrDefault(cP => cP.EventId == userEvent.Id && cP.PavilionName == pavilion.PavilionName);
						if (existingRecord == null) {
							throw new InvalidOperationException("Could not insert a pavilion into the DB");
						}
						return existingRecord.PavilionId.Value;
					});

					var country = new CachedExhibitorCountry(userEvent.Id, exhibitor.CountryCode, exhibitor.CountryName);
					var phoneNumbers = exhibitor.ContactPhoneNumbers.Select(cPN => new CachedExhibitorPhoneNumber(exhibitor.CompanyId, userEvent.Id, cPN));
					// Field and Category are read through Value, so every product is expected to
					// carry both.
					var products = exhibitor.Products.Select(exP => new CachedExhibitorProduct(
						exhibitor.CompanyId,
						userEvent.Id,
						exP.Id, 
						exP.BrandName,
						exP.Name.ToString(SupportedLanguage.Spanish),
						exP.Name.ToString(SupportedLanguage.English),
						exP.Field.Value.ToString(SupportedLanguage.Spanish),
						exP.Field.Value.ToString(SupportedLanguage.English),
						exP.Category.Value.ToString(SupportedLanguage.Spanish),
						exP.Category.Value.ToString(SupportedLanguage.English)
					));

					// Each exhibitor's search text joins its product names, e.g. products named A
					// and B give "A, B".
					var searchTextEn = string.Join(", ", products.Select(product => product.NameEN));
					var searchTextEs = string.Join(", ", products.Select(product => product.NameES));

					var cacheExhibitor = new CachedExhibitor(
						exhibitor.CompanyId,
						userEvent.Id,
						exhibitor.Name,
						exhibitor.ContactEmail,
						exhibitor.Website,
						exhibitor.PhysicalAddress,
						exhibitor.CountryCode,
						exhibitor.CountryName,
						exhibitor.CityName,
						exhibitor.StateName,
						exhibitor.StandNumber,
						pavilionId,
						exhibitor.PavilionName,
						exhibitor.Universe,
						searchTextEn,
						searchTextEs
					);

					bool insertionSuccess = false;
					// Do these 4 inserts together (if one fails, all fail)
					await workProcessor.PostSQLiteCommand(connection => {
						// Country, exhibitor, phone numbers and products are written in one
						// transaction; on any failure the transaction is rolled back and the
						// pavilion row inserted earlier, which is outside the transaction, is
						// removed by hand.
						connection.BeginTransaction();
						try { 
							connection.Insert(country);
						}
						catch (Exception) {
							connection.Rollback();
							connection.Table<CachedExhibitionPavilion>().Delete(pv => pv.PavilionId == pavilionId);
							return;
						}

						try { 
							connection.Insert(cacheExhibitor);
						}
						catch (Exception) {
							connection.Rollback();
							connection.Table<CachedExhibitionPavilion>().Delete(pv => pv.PavilionId == pavilionId);
							return;
						}

						try { 
							connection.InsertAll(phoneNumbers);
						}
						catch (Exception) {
							connection.Rollback();
							connection.Table<CachedExhibitionPavilion>().Delete(pv => pv.PavilionId == pavilionId);
							return;
						}

						try { 
							connection.InsertAll(products);
						}
						catch (Exception) {
							connection.Rollback();
							connection.Table<CachedExhibitionPavilion>().Delete(pv => pv.PavilionId == pavilionId);
							return;
						}
						connection.Commit();
						insertionSuccess = true;
					});
					// The sync is logged once per event, only when every exhibitor committed; that
					// time is the next sync's If-Modified-Since.
					allInserted &= insertionSuccess;
				}
				if (allInserted) {
					await exhibitorsProvider.MarkSynchronizationSuccess(userEvent.Id);
				}
			}
		}

		/// <summary>
		///     Synchronizes the advertisements.
		/// </summary>
		/// <returns>
		///     The advertisements.
		/// </returns>
		/// <param name='userEvents'>
		///     User events.
		/// </param>
		private async Task SynchronizeAdvertisementsAsync(IEnumerable<NorviMexEvent> userEvents)
		{
			if (userEvents == null) {
				throw new ArgumentNullException("userEvents");
			}
			// Advertisements are refreshed only for events that have exhibitors, and their
			// not-needed exception skips an event.
			foreach (var userEvent in userEvents.Where(vEvent => vEvent.HasExhibitors)) {
				try {
					var advertisements = await this.advertisementsProvider.GetRemoteAdvertisementsAsync(userEvent.Id);
					try {
						await workProcessor.PostSQLiteCommand(connection => {
							connection.Table<CachedAdvertisement>().Delete(advertisement => advertisement.EventId == userEvent.Id);
						});
					}
					catch (Exception) {
						// A database failure here ends the whole advertisement sync, so later
						// events are not refreshed and the current one is not marked as
						// synchronized.
						return;
					}

					var dbModels = advertisements.Select(adv => new CachedAdvertisement(adv, this.dateTimeConverter));
					try {
						await workProcessor.PostSQLiteCommand(connection => {
							// insert all and reference objects
							connection.InsertAll(dbModels, true);
						});
					}
					catch (Exception) {
						return;
					}
				}
				catch (AdvertisementsSyncNotNeededException) {
					// We don't need to sync this guy's advertisements, probably because he's Premium
					continue;
				}
				// Marked only after the old rows were removed and the new ones inserted for this
				// event.
				await advertisementsProvider.MarkSynchronizationAdvertisementsSuccess(userEvent.Id);
			}
		}


#endregion

	}
}
