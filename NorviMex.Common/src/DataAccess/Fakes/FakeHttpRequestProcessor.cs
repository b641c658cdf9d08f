/*
 * Blocks HTTP traffic in fakes mode: every overload throws synchronously instead of returning a
 * task.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace NorviMex.Common.DataAccess.Fakes
{
    public class FakeHttpRequestProcessor : IHttpRequestProcessor
    {
        public Task<HttpResponseMessage> SendHTTPRequestAsync(HttpRequestMessage request)
        {
            // Only this single-argument form throws a descriptive InvalidOperationException; the
            // timeout and authentication overloads throw NotImplementedException.
            throw new InvalidOperationException("No http comms allowed on fakes operation mode");
        }

        public Task<HttpResponseMessage> SendHTTPRequestAsync(HttpRequestMessage request, long? timeoutInMillis = null)
        {
            throw new NotImplementedException();
        }

        public Task<HttpResponseMessage> SendHTTPRequestAsync(HttpRequestMessage request, Boolean authenticateRequest, long? timeoutInMillis = null)
        {
            throw new NotImplementedException();
        }
    }
}
