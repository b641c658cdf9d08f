/*
 * Fetches an event's exhibitors and advertisements from the web service, with one class
 * implementing both provider interfaces. Each fetch looks up the last successful sync time in the
 * cache sync log and builds an authenticated GET to an event-specific sync URL. It adds an
 * X-If-Modified-Since header when an earlier sync exists. A 304 reply throws a sync-not-needed
 * exception, and any other failure status returns an empty array. A successful body is saved to a
 * temporary file, opened as a zip archive, and its first entry is deserialized from JSON. The Mark
 * methods append to the sync log, which sets the header for the next request.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using NorviMex.Common.Caching.Synchronization;
using NorviMex.Common.Configuration;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels;
using NorviMex.Common.PlatformServices;
using NorviMex.Common.Utility;
using System.Collections.Generic;
using System.IO.Compression;

namespace NorviMex.Common.Caching.Synchronization.Implementations
{
    internal class RemoteExhibitorsProvider : IRemoteExhibitorsProvider, IRemoteAdvertisementsProvider
    {
        private ICacheSyncLog cacheSyncLog;
        private IHttpRequestProcessor requestProcessor;
        private IFileRepository fileRepository;
        private IConfigurationProvider configurationProvider;
        private IDateTimeZoneConverter dateTimeConverter;
        private IAuthenticationWorker authenticationWorker;
        private IJsonCodec jsonCodec;

        public RemoteExhibitorsProvider(
            ICacheSyncLog cacheSyncLog,
            IHttpRequestProcessor requestProcessor,
            IFileRepository fileRepository,
            IConfigurationProvider configurationProvider,
            IDateTimeZoneConverter dateTimeConverter,
            IAuthenticationWorker authenticationWorker,
            IJsonCodec jsonCodec
        ) {
            if (cacheSyncLog == null)
            {
                throw new ArgumentNullException(nameof(cacheSyncLog));
            }
            if (requestProcessor == null)
            {
                throw new ArgumentNullException(nameof(requestProcessor));
            }
            if (fileRepository == null)
            {
                throw new ArgumentNullException(nameof(fileRepository));
            }
            if (configurationProvider == null)
            {
                throw new ArgumentNullException(nameof(configurationProvider));
            }
            if (dateTimeConverter == null)
            {
                throw new ArgumentNullException(nameof(dateTimeConverter));
            }
            if (jsonCodec == null)
            {
                throw new ArgumentNullException(nameof(jsonCodec));
            }

            this.cacheSyncLog = cacheSyncLog;
            this.requestProcessor = requestProcessor;
            this.fileRepository = fileRepository;
            this.configurationProvider = configurationProvider;
            this.dateTimeConverter = dateTimeConverter;
            // The throw expression applies the same non-null rule as the checks above.
            this.authenticationWorker = authenticationWorker
                ?? throw new ArgumentNullException(nameof(authenticationWorker));
            this.jsonCodec = jsonCodec;
        }

        public async Task<IEnumerable<Advertisement>> GetRemoteAdvertisementsAsync(long eventId) {
            // The last recorded success, written through MarkSynchronizationAdvertisementsSuccess,
            // drives the conditional request; null means no earlier sync, so no header is sent.
            DateTime? lastSyncDate = await this.cacheSyncLog.GetLastAdvertisementsSyncDateAsync(eventId);

            string url = $"{this.configurationProvider.WebServiceBase}/api/event/{eventId}/exhibitor/advertisements/sync";
            var getAllAdvertisementsRequest = new HttpRequestMessage(HttpMethod.Get, url);
            await getAllAdvertisementsRequest.AuthenticateAsync(this.authenticationWorker);

            if (lastSyncDate != null) {
                // The sync log hands back a UTC time, which is sent unchanged, as on the exhibitor
                // path.
                long ifModifiedSinceValue = this.dateTimeConverter.ConvertDateTimeToUnixTime(lastSyncDate.Value);
                // A custom header carries the Unix time value as its decimal string.
                getAllAdvertisementsRequest.Headers.Add("X-If-Modified-Since", ifModifiedSinceValue.ToString());
            }

            var httpResponse = await this.requestProcessor.SendHTTPRequestAsync(getAllAdvertisementsRequest);

            // A 304 is reported by exception rather than by an empty result, so "nothing changed"
            // stays distinct from a failed request, which returns an empty array below.
            if (httpResponse.StatusCode == System.Net.HttpStatusCode.NotModified)
            {
                throw new AdvertisementsSyncNotNeededException();
            }
            if (!httpResponse.IsSuccessStatusCode)
            {
                return new Advertisement[] { };
            }

            // The body is first written to a randomly named file through the file repository and
            // then reopened to be read as a zip archive.
            string zipFileName = Path.GetRandomFileName();
            var responseContentStream = await httpResponse.Content.ReadAsStreamAsync();
            await this.fileRepository.StoreFileAsync(responseContentStream, zipFileName);

            IEnumerable<Advertisement> advertisements;

            // Only the first archive entry is read and must hold the whole JSON array. An archive
            // with no entries makes Entries[0] throw ArgumentOutOfRangeException.
            using (var zipFileStream = this.fileRepository.GetReadableFileStream(zipFileName))
            using (var archive = new ZipArchive(zipFileStream, ZipArchiveMode.Read))
            using (var zipEntryStream = archive.Entries[0].Open())
            using (var zipEntryStreamReader = new StreamReader(zipEntryStream))
            {
                string jsonString = await zipEntryStreamReader.ReadToEndAsync();

                advertisements = this.jsonCodec.DeserializeObject<IEnumerable<Advertisement>>(jsonString);
            }

            // The temporary zip is deleted after the using blocks have closed its streams.
            this.fileRepository.DeleteFile(zipFileName);

            return advertisements;
        }

        public async Task<IEnumerable<Exhibitor>> GetRemoteExhibitorsAsync(long eventId)
        {
            // Follows the same sequence as the advertisements method, using the exhibitors log and
            // URL.
            DateTime? lastSyncDate = await this.cacheSyncLog.GetLastExhibitorsSyncDateAsync(eventId);

            var getExhibitorsURL = $"{this.configurationProvider.WebServiceBase}/api/event/{eventId}/exhibitor/sync";
            var getAllExhibitorsRequest = new HttpRequestMessage(HttpMethod.Get, getExhibitorsURL);
            await getAllExhibitorsRequest.AuthenticateAsync(this.authenticationWorker);

            if (lastSyncDate != null)
            {
                long ifModifiedSinceValue = this.dateTimeConverter.ConvertDateTimeToUnixTime(lastSyncDate.Value);
                getAllExhibitorsRequest.Headers.Add("X-If-Modified-Since", ifModifiedSinceValue.ToString());
            }

            var httpResponse = await this.requestProcessor.SendHTTPRequestAsync(getAllExhibitorsRequest);

            // ExhibitorsSyncNotNeededException signals a 304 on this path, and other non-success
            // statuses give an empty array.
            if (httpResponse.StatusCode == System.Net.HttpStatusCode.NotModified)
            {
                throw new ExhibitorsSyncNotNeededException();
            }
            if (!httpResponse.IsSuccessStatusCode)
            {
                return new Exhibitor[] { };
            }

            string zipFilename = Path.GetRandomFileName();
            var responseContentStream = await httpResponse.Content.ReadAsStreamAsync();
            await this.fileRepository.StoreFileAsync(responseContentStream, zipFilename);

            IEnumerable<Exhibitor> exhibitors;

            using (var zipFileStream = this.fileRepository.GetReadableFileStream(zipFilename))
            using (var archive = new ZipArchive(zipFileStream, ZipArchiveMode.Read))
            using (var zipEntryStream = archive.Entries[0].Open())
            using (var zipEntryStreamReader = new StreamReader(zipEntryStream))
            {
                string jsonString = await zipEntryStreamReader.ReadToEndAsync();

                exhibitors = this.jsonCodec.DeserializeObject<IEnumerable<Exhibitor>>(jsonString);
            }

            this.fileRepository.DeleteFile(zipFilename);

            return exhibitors;
        }

        /// <summary>
        /// The time recorded here is what the next GetRemoteAdvertisementsAsync call sends as
        /// X-If-Modified-Since.
        /// </summary>
        public Task MarkSynchronizationAdvertisementsSuccess(long eventId) {
            return this.cacheSyncLog.SignalAdvertisementSyncSuccess(eventId);
        }

        /// <summary>
        /// The time recorded here is what the next GetRemoteExhibitorsAsync call sends as
        /// X-If-Modified-Since.
        /// </summary>
        public Task MarkSynchronizationSuccess(long eventId)
        {
            return this.cacheSyncLog.SignalExhibitorsSyncSuccess(eventId);
        }
    }
}
