/*
 * Calls the contacts part of the web service. Each method builds a URL on
 * configuration.WebServiceBase, authenticates the HttpRequestMessage through the injected worker,
 * sends it through the request processor and turns a non-success status into an exception. The two
 * getters then decode the body with the JSON codec into the models of ContactSynchronization.cs,
 * while the upload and delete methods return nothing once the status succeeds. No state is kept
 * between calls beyond the four injected services.
 */
using NorviMex.Common.DataAccess;
using NorviMex.Common.Caching.Synchronization.Models;
using Newtonsoft.Json;
using System.Net.Http;
using NorviMex.Common.DataModels.Entities;
using System.Threading.Tasks;
using System.Collections.Generic;
using System;
using Newtonsoft.Json.Linq;
using NorviMex.Common.Configuration;
using NorviMex.Common.Utility;
using System.Text;

namespace NorviMex.Common.Caching.Synchronization.Implementations
{
    internal class RemoteContactsProvider : IRemoteContactsProvider
    {
        private IHttpRequestProcessor requestProcessor;
        private IAuthenticationWorker authenticationWorker;
        private IConfigurationProvider configuration;
        private IJsonCodec jsonCodec;

        /// <summary>
        /// Rejects a null for any of the four services with ArgumentNullException; the worker is
        /// checked inside its own assignment, and the other three are checked before any field is
        /// set.
        /// </summary>
        public RemoteContactsProvider(IHttpRequestProcessor requestProcessor, IAuthenticationWorker authenticationWorker, IConfigurationProvider configuration, IJsonCodec jsonCodec)
        {
            if (requestProcessor == null) { throw new ArgumentNullException("requestProcessor"); }
            if (configuration == null) { throw new ArgumentNullException("configuration"); }
            if (jsonCodec == null) { throw new ArgumentNullException("jsonCodec"); }

            this.configuration = configuration;
            this.requestProcessor = requestProcessor;
            this.authenticationWorker = authenticationWorker ?? throw new ArgumentNullException("authenticationWorker");
            this.jsonCodec = jsonCodec;
        }

        /// <summary>
        /// EnsureSuccessStatusCode throws HttpRequestException on a non-2xx reply, so the body is
        /// read and decoded only on success. The same steps hold for every method here.
        /// </summary>
        public async Task<IEnumerable<RemoteContactManifest>> GetRemoteContactManifestsAsync()
        {
            var endpoint = configuration.WebServiceBase + "/api/contact/mycontact/events";
            var request = new HttpRequestMessage(HttpMethod.Get, endpoint);
            await request.AuthenticateAsync(authenticationWorker);
            var response = await requestProcessor.SendHTTPRequestAsync(request);
            response.EnsureSuccessStatusCode();
            var rawManifests = await response.Content.ReadAsStringAsync();
            return jsonCodec.DeserializeObject<IEnumerable<RemoteContactManifest>>(rawManifests);
        }

        /// <summary>
        /// Same steps as the manifest call, but decodes contacts that carry identity fields on top
        /// of the base contact fields.
        /// </summary>
        public async Task<IEnumerable<RemoteContactWithIdentity>> GetRemoteContactsAsync()
        {
            var endpoint = configuration.WebServiceBase + "/api/contact/allmycontact";
            var request = new HttpRequestMessage(HttpMethod.Get, endpoint);
            await request.AuthenticateAsync(authenticationWorker);
            var response = await requestProcessor.SendHTTPRequestAsync(request);
            response.EnsureSuccessStatusCode();
            var rawContacts = await response.Content.ReadAsStringAsync();
            return jsonCodec.DeserializeObject<IEnumerable<RemoteContactWithIdentity>>(rawContacts);
        }

        /// <summary>
        /// A null contact throws before anything is serialised or sent. Notes, and their
        /// attachments, are properties of the model, so the codec writes them into the same body.
        /// </summary>
        public async Task UploadContactAsync(RemoteContact remoteContact)
        {
            if (remoteContact == null) { throw new ArgumentNullException("remoteContact"); }
            var serialisedContact = jsonCodec.SerializeObject(remoteContact);
            var endpoint = configuration.WebServiceBase + "/api/contact";
            var request = new HttpRequestMessage(HttpMethod.Post, endpoint);
            request.Content = new StringContent(serialisedContact, Encoding.UTF8, "application/json");
            // Content is attached before AuthenticateAsync, so the request is complete when the
            // worker receives it.
            await request.AuthenticateAsync(authenticationWorker);
            var response = await requestProcessor.SendHTTPRequestAsync(request);
            response.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// The username goes into the scanid parameter, the JSON name that RemoteContact.Username
        /// also carries. For example, username u1 and event 5 append
        /// /api/contact/delete?scanid=u1&amp;eventid=5 to the base. A null or empty username throws
        /// ArgumentNullException before any request is built.
        /// </summary>
        public async Task DeleteRemoteContactAsync(string contactUsername, long eventId)
        {
            if (string.IsNullOrEmpty(contactUsername)) { throw new ArgumentNullException("contactUsername"); }
            var endpoint = configuration.WebServiceBase + string.Format("/api/contact/delete?scanid={0}&eventid={1}", contactUsername, eventId);
            var request = new HttpRequestMessage(HttpMethod.Delete, endpoint);
            await request.AuthenticateAsync(authenticationWorker);
            var response = await requestProcessor.SendHTTPRequestAsync(request);
            response.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// The Guid is formatted by ToString in its default hyphenated form. Unlike the contact
        /// delete, this method makes no argument check.
        /// </summary>
        public async Task DeleteRemoteNote(Guid noteId)
        {
            var endpoint = configuration.WebServiceBase + string.Format("/api/contact/note/delete?noteid={0}", noteId.ToString());
            var request = new HttpRequestMessage(HttpMethod.Delete, endpoint);
            await request.AuthenticateAsync(authenticationWorker);
            var response = await requestProcessor.SendHTTPRequestAsync(request);
            response.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Sends the attachment Guid as the noteatachmentid parameter, with the same authenticate,
        /// send and status-check steps as the note delete.
        /// </summary>
        public async Task DeleteRemoteAttachment(Guid attachmentId)
        {
            var endpoint = configuration.WebServiceBase + string.Format("/api/contact/note/attachment/delete?noteatachmentid={0}", attachmentId.ToString());
            var request = new HttpRequestMessage(HttpMethod.Delete, endpoint);
            await request.AuthenticateAsync(authenticationWorker);
            var response = await requestProcessor.SendHTTPRequestAsync(request);
            response.EnsureSuccessStatusCode();
        }
    }
}
