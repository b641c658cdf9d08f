/*
 * Declares remote operations on contacts, contact manifests, notes and attachments: fetching,
 * uploading one contact at a time, and deleting.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using NorviMex.Common.Caching.Synchronization.Models;

namespace NorviMex.Common.Caching.Synchronization
{
	interface IRemoteContactsProvider
	{
		Task<IEnumerable<RemoteContactWithIdentity>> GetRemoteContactsAsync();

		Task UploadContactAsync(RemoteContact remoteContact);

		Task<IEnumerable<RemoteContactManifest>> GetRemoteContactManifestsAsync();

		/// <summary>
		/// Contacts are deleted by username and event id, while notes and attachments are deleted
		/// by Guid.
		/// </summary>
		Task DeleteRemoteContactAsync(string contactUsername, long eventId);

		Task DeleteRemoteNote(Guid noteId);

		Task DeleteRemoteAttachment(Guid attachmentId);
	}
}
