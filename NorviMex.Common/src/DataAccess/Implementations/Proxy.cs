/*
 * Routes every request through one fixed proxy address and bypasses no host.
 */
namespace NorviMex.Common.DataAccess.Implementations
{
    using System;
    using System.Net;

    internal class Proxy : IWebProxy
    {
        private Uri proxyUri;

        public ICredentials Credentials { get; set; }

        /// <summary>
        /// A null URI throws ArgumentNullException, so GetProxy never returns null and ignores the
        /// destination.
        /// </summary>
        public Proxy(Uri proxyUri)
        {
            if (proxyUri == null)
            {
                throw new ArgumentNullException("proxyUri");
            }

            this.proxyUri = proxyUri;
        }

        public Uri GetProxy(Uri destination)
        {
            return this.proxyUri;
        }

        public bool IsBypassed(Uri host)
        {
            return false;
        }
    }
}
