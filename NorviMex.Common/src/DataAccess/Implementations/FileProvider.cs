/*
 * Uploads files to, and downloads files from, the configured web service over authenticated HTTP.
 * Each call builds a URL from WebServiceBase and the container's numeric value, signs the request
 * with AuthenticateAsync and sends it through the request processor with a fixed timeout. Uploads
 * post multipart form data and deserialize the JSON reply, while downloads hand back the body as a
 * stream.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using NorviMex.Common.DataModels.Responses;
using NorviMex.Common.Configuration;
using System.Threading.Tasks;
using NorviMex.Common.Utility;
using NorviMex.Common.DataModels.Enumerations;

namespace NorviMex.Common.DataAccess.Implementations
{
    public class FileProvider : IFileProvider
    {
        private IConfigurationProvider configurationProvider;
        private IAuthenticationStore authenticationStore;
        private IHttpRequestProcessor requestProcessor;
        private IAuthenticationWorker authenticationWorker;
        private IJsonCodec jsonCodec;

        /// <summary>
        /// Each of the five dependencies is required, and a null one throws ArgumentNullException
        /// naming it.
        /// </summary>
        public FileProvider(
            IConfigurationProvider configurationProvider, 
            IAuthenticationStore authenticationStore, 
            IHttpRequestProcessor requestProcessor, 
            IAuthenticationWorker authenticationWorker,
            IJsonCodec jsonCodec)
        {
            if (configurationProvider == null)
            {
                throw new ArgumentNullException(nameof(configurationProvider));
            }

            if (authenticationStore == null)
            {
                throw new ArgumentNullException(nameof(authenticationStore));
            }

            if (requestProcessor == null)
            {
                throw new ArgumentNullException(nameof(requestProcessor));
            }

            if (jsonCodec == null)
            {
                throw new ArgumentNullException(nameof(jsonCodec));
            }

            this.configurationProvider = configurationProvider;
            this.authenticationStore = authenticationStore;
            this.requestProcessor = requestProcessor;
            this.authenticationWorker = authenticationWorker ?? throw new ArgumentNullException(nameof(authenticationWorker));
            this.jsonCodec = jsonCodec;
        }

        /// <summary>
        /// A null stream, or a null or empty filename, throws before any request is built. The
        /// caller's stream is disposed after sending, even if sending fails, so it cannot be
        /// reused.
        /// </summary>
        public async Task<FileUploadResponse> UploadFileAsync(Stream fileStream, string filename, FileContainer container)
        {
            if (fileStream == null)
            {
                throw new ArgumentNullException(nameof(fileStream));
            }

            if (string.IsNullOrEmpty(filename))
            {
                throw new ArgumentNullException(nameof(filename));
            }

            var requestContent = new MultipartContent();

            // The multipart part is named file and carries the given filename in its form-data
            // Content-Disposition header.
            var contentDisposition = new ContentDispositionHeaderValue("form-data");
            contentDisposition.FileName = filename;
            contentDisposition.Name = "file";

            HttpResponseMessage response;
            // Sending happens inside the using block because StreamContent reads the stream during
            // transmission, so disposing it first would leave nothing to upload.
            using (fileStream)
            {
                var fileContent = new StreamContent(fileStream);
                fileContent.Headers.ContentDisposition = contentDisposition;

                requestContent.Add(fileContent);

                // The enum is sent as its integer, so a container with value 2 gives ?type=2.
                var url = this.configurationProvider.WebServiceBase + "/api/fileupload?type=" + (int)container;

                var request = new HttpRequestMessage(HttpMethod.Post, url);

                await request.AuthenticateAsync(authenticationWorker);

                request.Content = requestContent;

                // 100000 ms is 100 seconds, while downloads use 25 seconds.
                response = await this.requestProcessor.SendHTTPRequestAsync(request, 100000);
            }

            // A failure status throws HttpRequestException here, after the stream has already been
            // disposed.
            response.EnsureSuccessStatusCode();

            var responseBody = await response.Content.ReadAsStringAsync();

            var returnResponse = this.jsonCodec.DeserializeObject<FileUploadResponse>(responseBody);

            return returnResponse;
        }

        public async Task<Stream> DownloadFileAsStreamAsync(string filename, FileContainer container)
        {
            if (string.IsNullOrEmpty(filename))
            {
                throw new ArgumentNullException(nameof(filename));
            }

            // The filename is URL-encoded so spaces or ampersands cannot break the query string;
            // for example, a b&c becomes a+b%26c.
            var url = this.configurationProvider.WebServiceBase + "/api/filedownload?type=" + (int)container + "&filename=" + WebUtility.UrlEncode(filename);

            var request = new HttpRequestMessage(HttpMethod.Get, url);

            await request.AuthenticateAsync(authenticationWorker);

            var response = await this.requestProcessor.SendHTTPRequestAsync(request, 25000);
            response.EnsureSuccessStatusCode();

            // The response is not disposed here, so the returned stream stays readable and the
            // caller owns it.
            return await response.Content.ReadAsStreamAsync();
        }
    }
}
