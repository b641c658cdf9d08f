/*
 * Keeps a log of successful synchronizations per event, with one table for advertisements and one
 * for exhibitors, storing times as Unix time values. Each success appends a new row stamped with
 * the current time converted to UTC Unix time. The getters read back the newest row for an event
 * and convert it to a DateTime, or return null when the event has never been synced. Every
 * database access goes through the shared work processor.
 */
using System;
using System.Threading.Tasks;
using NorviMex.Common.Caching.SQLite.Internals;
using NorviMex.Common.Caching.SQLite.Internals.Models;
using NorviMex.Common.Utility;

namespace NorviMex.Common.Caching.SQLite
{
    internal class SQLiteCacheSyncLog : ICacheSyncLog
    {
        private ISQLiteWorkProcessor workProcessor;
        private IDateTimeZoneConverter dateTimeConverter;

        public SQLiteCacheSyncLog(ISQLiteWorkProcessor workProcessor, IDateTimeZoneConverter dateTimeConverter) {
            if (workProcessor == null) {
                throw new ArgumentNullException(nameof(workProcessor));
            }
            if (dateTimeConverter == null) {
                throw new ArgumentNullException(nameof(dateTimeConverter));
            }

            this.workProcessor = workProcessor;
            this.dateTimeConverter = dateTimeConverter;
        }

        /// <summary>
        /// Orders the event's entries by SynchronizationDate descending and takes the first; the
        /// null-conditional yields null when there is none. Example: entries at 1000 and 2000 give
        /// 2000, which is then passed to ConvertUnixTimeToDateTime.
        /// </summary>
        public async Task<DateTime?> GetLastAdvertisementsSyncDateAsync(long eventId) {
            long? lastSyncDateUnixTime = await this.workProcessor.PostSQLiteQuery(
                (connection) => {
                    return connection
                        .Table<AdvertisementsDataCacheLogEntry>()
                        .Where(lE => lE.EventId == eventId)
                        .OrderByDescending(cLE => cLE.SynchronizationDate)
                        .FirstOrDefault()
                        ?.SynchronizationDate;
                }
            );

            if (lastSyncDateUnixTime.HasValue)
            {
                return this.dateTimeConverter.ConvertUnixTimeToDateTime(lastSyncDateUnixTime.Value);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Same newest-entry lookup as for advertisements, run against the exhibitors log table.
        /// </summary>
        public async Task<DateTime?> GetLastExhibitorsSyncDateAsync(long eventId) {
            long? lastSyncDateUnixTime = await this.workProcessor.PostSQLiteQuery(
                (connection) => {
                    return connection
                        .Table<ExhibitorsDataCacheLogEntry>()
                        .Where(lE => lE.EventId == eventId)
                        .OrderByDescending(cLE => cLE.SynchronizationDate)
                        .FirstOrDefault()
                        ?.SynchronizationDate;
                }
            );

            if (lastSyncDateUnixTime.HasValue)
            {
                return this.dateTimeConverter.ConvertUnixTimeToDateTime(lastSyncDateUnixTime.Value);
            }
            else
            {
                return null;
            }
        }

        public async Task SignalAdvertisementSyncSuccess(long eventId) {
            // Uses Insert, not InsertOrReplace, so every success adds a row and earlier rows stay;
            // the getters only read the newest.
            var logEntry = new AdvertisementsDataCacheLogEntry(eventId, this.dateTimeConverter.ConvertDateTimeToUTCUnixTime(DateTime.Now));

            await this.workProcessor.PostSQLiteCommand(
                (connection) => {
                    connection.Insert(logEntry);
                }
            );
        }

        public async Task SignalExhibitorsSyncSuccess(long eventId) {
            // Mirrors the advertisement path with the exhibitors log entry type.
            var logEntry = new ExhibitorsDataCacheLogEntry(eventId, this.dateTimeConverter.ConvertDateTimeToUTCUnixTime(DateTime.Now));

            await this.workProcessor.PostSQLiteCommand(
                (connection) => {
                    connection.Insert(logEntry);
                }
            );
        }
    }
}
