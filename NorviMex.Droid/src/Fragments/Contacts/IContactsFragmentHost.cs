/*
 * Services a contacts fragment expects from its host: a shared worker fragment, and a pending
 * contact-addition request tied to an event id that can be cleared. It also covers navigation
 * between manifests, contacts and the download report, contact creation by id strategy, and
 * synchronization.
 */
using NorviMex.Common.DataModels.Contacts;
using NorviMex.Droid.WorkerFragments;

namespace NorviMex.Droid.Fragments.Contacts
{
	public interface IContactsFragmentHost
	{
		ContactsWorkerFragment WorkerFragment { get; }
		bool ContactAdditionRequestPending { get; }
		long ContactAdditionRequestEventId { get; }
		void ShowManifestDetails(EventContactsManifest selectedManifest);
		void ClearContactAdditionRequest();
		void ShowManifestsList();
		void ShowDownloadReportView(long eventId);
		void ShowContactDetails(Contact selectedContact, long eventId);
		void ShowContactsList(EventContactsManifest manifest);
		void CreateContact(NewContactIdStrategy idStrategy, long eventId);
		void ExecuteSynchronization();
	}
}
