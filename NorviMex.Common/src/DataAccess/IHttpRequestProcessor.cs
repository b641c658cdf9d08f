using System.Net.Http;
using System.Threading.Tasks;

namespace NorviMex.Common.DataAccess
{
	/// <summary>
	/// Single point through which HTTP requests are sent.
	/// </summary>
	public interface IHttpRequestProcessor
	{
		/// <summary>
		/// Sends the HTTP request of the provided message.
		/// </summary>
		/// <returns>The HTTP request async.</returns>
		/// <param name="request">Target HTTP request message.</param>
		/// <param name="timeoutInMillis">An optional timeout for the request.</param>
		Task<HttpResponseMessage> SendHTTPRequestAsync(
			System.Net.Http.HttpRequestMessage request,
			long? timeoutInMillis = null);
	}
}
