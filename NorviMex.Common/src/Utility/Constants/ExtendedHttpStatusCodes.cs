/*
 * Holds extra HTTP status codes as typed HttpStatusCode constants, cast from their numeric values.
 */
using System.Net;

namespace NorviMex.Common.Utility.Constants
{
	public static class ExtendedHttpStatusCodes
	{
		/// <summary>
		/// The cast lets response status codes compare against it directly with ==.
		/// </summary>
		public const HttpStatusCode UnprocessableEntity = (HttpStatusCode)422;
	}
}
