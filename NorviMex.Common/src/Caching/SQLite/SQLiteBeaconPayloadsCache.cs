/*
 * Stores beacon notification payloads per event in SQLite and tracks which beacons each user has
 * already been shown. Every read and write is handed to the shared work processor as a posted
 * command or query, and the result comes back through the awaited task. InitializeAsync creates
 * the payload table that the other payload methods read and write. Display history rows written by
 * MarkBeaconAsShownToUser are matched against stored payloads by beacon GUID to tell whether an
 * event still has payloads a user has not seen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorviMex.Common.Application.Components.Models;
using NorviMex.Common.Caching.SQLite.Internals;
using NorviMex.Common.Caching.SQLite.Internals.Models;
using NorviMex.Common.Exceptions;

namespace NorviMex.Common.Caching.SQLite
{
    internal class SQLiteBeaconPayloadsCache : IBeaconPayloadsCache
    {
        private ISQLiteWorkProcessor workProcessor;

        public SQLiteBeaconPayloadsCache(
            ISQLiteWorkProcessor workProcessor
        ) {
            this.workProcessor = workProcessor;
        }

        /// <summary>
        /// Table creation is posted like any other command, so callers can await it before storing
        /// or reading payloads.
        /// </summary>
        public async Task InitializeAsync() {
            await this.workProcessor.PostSQLiteCommand(connection => {
                connection.CreateTable<CachedBeaconPayload>();
            });
        }

        /// <summary>
        /// A row counts only when both the beacon GUID and the event id match, so the same GUID
        /// stored under another event is not returned. No match throws ResourceNotFoundException
        /// rather than returning null.
        /// </summary>
        public async Task<BeaconNotification> GetBeaconPayloadForId(Guid beaconUuid, long eventId) {
            var matchingBeaconPayload = await this.workProcessor.PostSQLiteQuery(connection => {
                return connection.Table<CachedBeaconPayload>().FirstOrDefault(cacheModel => {
                    return cacheModel.BeaconGuid == beaconUuid && cacheModel.EventId == eventId;
                });
            });

            if (matchingBeaconPayload == null) {
                throw new ResourceNotFoundException();
            }

            return matchingBeaconPayload.ToModel();
        }

        public async Task StoreBeaconPayloadsAsync(IEnumerable<BeaconNotification> payloads, long eventId) {
            if (payloads == null) {
                throw new ArgumentNullException(nameof(payloads));
            }

            // The models are built with ToList before posting, so the source sequence is
            // enumerated once on the calling side and the posted command only writes. An empty
            // sequence posts an insert of zero rows.
            var cacheModels = payloads.Select(model => {
                return new CachedBeaconPayload(eventId, model);
            }).ToList();

            // InsertOrReplaceAll overwrites rows whose primary key already exists instead of
            // failing on duplicates.
            await this.workProcessor.PostSQLiteCommand(connection => {
                connection.InsertOrReplaceAll(cacheModels);
            });
        }

        public async Task<IEnumerable<Guid>> GetBeaconUuidsForEventId(long eventId) {
            var cachedModels = await this.workProcessor.PostSQLiteQuery(
                connection => connection
                    .Table<CachedBeaconPayload>()
                    .Where(x => x.EventId == eventId)
                    .ToList()
                    .AsEnumerable());
            // Yields the beacon GUID of every payload stored for the event; an event with no
            // payloads gives an empty sequence.
            var result = cachedModels
                .Where(beaconPayload => beaconPayload.EventId == eventId)
                .Select((CachedBeaconPayload beaconPayload) => beaconPayload.BeaconGuid)
                .ToList()
                .AsEnumerable();

            return result;
        }

        /// <summary>
        /// InsertOrReplace means marking a row with the same primary key again replaces it instead
        /// of failing.
        /// </summary>
        public async Task MarkBeaconAsShownToUser(string username, long eventId, Guid beaconGuid) {
            var historyEntry = new CachedBeaconDisplayHistory(username, eventId, beaconGuid);
            await this.workProcessor.PostSQLiteCommand(connection => {
                connection.InsertOrReplace(historyEntry);
            });
        }

        /// <summary>
        /// True when any history row matches the user, the event and the beacon together.
        /// </summary>
        public async Task<bool> HasBeaconPaylodBeenShownToUser(string username, long eventId, Guid beaconGuid) {
            var hasBeenShownToUser = await this.workProcessor.PostSQLiteQuery(connection => {
                return connection.Table<CachedBeaconDisplayHistory>().Any(historyEntry => {
                    return historyEntry.Username == username
                            && historyEntry.BeaconGuid == beaconGuid
                            && historyEntry.EventId == eventId;
                });
            });

            return hasBeenShownToUser;
        }

        public async Task<bool> EventHasUndeliveredPayloadsAsync(string username, long eventId) {
            // A null username and an empty one both raise ArgumentNullException.
            if (String.IsNullOrEmpty(username))
            {
                throw new ArgumentNullException(nameof(username));
            }

            return await this
                .workProcessor
                .PostSQLiteQuery((connection) => {
                    // Both tables are read inside the same posted query, and the comparison below
                    // runs in memory on the two lists.
                    var shownHistoryEntries = connection
                        .Table<CachedBeaconDisplayHistory>()
                        .Where((pHistory) =>
                            pHistory.Username == username && pHistory.EventId == eventId
                        )
                        .ToList()
                        .AsEnumerable();
                        
                    var allPayloads = connection
                        .Table<CachedBeaconPayload>()
                        .Where((payload) => payload.EventId == eventId)
                        .ToList()
                        .AsEnumerable();
                    // Example: payloads for beacons A and B with history only for A return true on
                    // B. With history for both, or with no payloads for the event, the loop ends
                    // and false is returned.
                    foreach (var payload in allPayloads) {
                        // Find at least one payload that hasn't been displayed
                        var matchingHistoryEntry = shownHistoryEntries.FirstOrDefault((hEntry) => {
                            return hEntry.BeaconGuid == payload.BeaconGuid;
                        });

                        if (matchingHistoryEntry == null) {
                            return true;
                        }
                    }

                    return false;
                });
        }
    }
}
