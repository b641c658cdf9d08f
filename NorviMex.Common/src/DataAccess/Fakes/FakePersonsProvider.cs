/*
 * Keeps a contact list in memory, seeded with one generated profile, and fakes person lookups,
 * pausing for FakeOperationsDelay in each implemented lookup or change. Contacts are matched by
 * DocumentNumber throughout. GetProfileForDocumentNumberAsync returns the stored contact or a
 * freshly built profile. AddPersonToContactsAsync relies on that method to produce the profile it
 * adds when the number is not yet a contact.
 */
using NorviMex.Common.DataModels;
using System.Collections.Generic;
using System.Threading.Tasks;
using NorviMex.Common.DataModels.Responses;
using NorviMex.Common.Utility.Constants;
using System.Linq;
using System;
using NorviMex.Common.Exceptions;

namespace NorviMex.Common.DataAccess.Fakes
{
    public class FakePersonsProvider : IPersonsProvider
    {
        /// <summary>
        /// Contacts are matched by DocumentNumber; if two share a number, lookups and removal act
        /// on the first match only.
        /// </summary>
        IList<NorviMexProfile> fakeContacts = new List<NorviMexProfile>();

        public FakePersonsProvider()
        {
            var fakeContact = CreateFakeProfile("123");
            this.fakeContacts.Add(fakeContact);
        }

        public Task AddPersonToContactsAsync(NorviMexProfile profile, DateTime updateDate, long eventId)
        {
            throw new NotImplementedException();
        }

        public async Task AddPersonToContactsAsync(NorviMexProfile profile, long eventId)
        {
            await Task.Delay(MiscConstants.FakeOperationsDelay);
            // A known contact only has its note replaced from the given profile; its other fields
            // stay as stored.
            var existingContact = this.fakeContacts.FirstOrDefault(contact => contact.DocumentNumber == profile.DocumentNumber);
            if (existingContact != null)
            {
                existingContact.AssociatedNote = profile.AssociatedNote;
            }
            else
            {
                // This awaits a second delay and searches the list again, where the number was
                // already missing, so the lookup falls through to CreateFakeProfile.
                var peerInfo = await this.GetProfileForDocumentNumberAsync(profile.DocumentNumber);
                existingContact = peerInfo.Content;
                if (existingContact == null)
                {
                    throw new ResourceNotFoundException();
                }

                existingContact.AssociatedNote = profile.AssociatedNote;

                this.fakeContacts.Add(existingContact);
            }
        }

        public async Task RemovePersonFromContactsAsync(String documentNumber)
        {
            await Task.Delay(MiscConstants.FakeOperationsDelay);
            var existingContact = this.fakeContacts.FirstOrDefault(contact => contact.DocumentNumber == documentNumber);
            if (existingContact == null)
            {
                // Unknown document numbers are ignored without error.
                return;
            }

            this.fakeContacts.Remove(existingContact);
        }

        public async Task<CacheableResponse<IEnumerable<NorviMexProfile>>> GetAllContactsAsync()
        {
            await Task.Delay(MiscConstants.FakeOperationsDelay);
            return new CacheableResponse<IEnumerable<NorviMexProfile>>(this.fakeContacts);
        }

        public async Task<CacheableResponse<NorviMexProfile>> GetProfileForDocumentNumberAsync(String documentNumber)
        {
            await Task.Delay(MiscConstants.FakeOperationsDelay);
            var existingContact = this.fakeContacts.FirstOrDefault(contact => contact.DocumentNumber == documentNumber);
            if (existingContact == null)
            {
                // The generated profile is not added to the list, so each call for an unknown
                // number builds a separate object.
                existingContact = this.CreateFakeProfile(documentNumber);
            }

            return new CacheableResponse<NorviMexProfile>(existingContact);
        }

        /// <summary>
        /// Every generated profile carries the same name, email, company and economic activity;
        /// only DocumentNumber varies, and the note starts empty.
        /// </summary>
        private NorviMexProfile CreateFakeProfile(string documentNumber)
        {
            var profile = new NorviMexProfile
            {
                DocumentNumber = documentNumber,
                Name = "Scorpion",
                Email = "hanzo.hasashi@shirayryu.ninja",
                CompanyName = "Shiray Ryu",
                EconomicActivity = new CompoundValue(6),
                AssociatedNote = ""
            };
            return profile;
        }   

        public Task<CacheableResponse<IEnumerable<NorviMexProfile>>> GetContactsAsync(String nameFilter, IEnumerable<long> eventIds)
        {
            throw new NotImplementedException();
        }
    }
}
