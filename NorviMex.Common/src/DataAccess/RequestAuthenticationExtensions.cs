using System.Net.Http;
using System.Threading.Tasks;

namespace NorviMex.Common.DataAccess
{
    public static class RequestAuthenticationExtensions
    {
        /// <summary>
        /// Adds the token under the X-NORVIMEX-TOKEN header. Calling this twice on one request adds
        /// the header a second time.
        /// </summary>
        public static async Task AuthenticateAsync(this HttpRequestMessage request, IAuthenticationWorker authenticationWorker)
        {
            var norvimexToken = await authenticationWorker.GetAuthTokenAsync();
            request.Headers.Add("X-NORVIMEX-TOKEN", norvimexToken);
        }
    }
}
