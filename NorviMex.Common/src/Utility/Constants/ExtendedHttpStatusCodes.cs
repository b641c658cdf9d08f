using System.Net;

namespace NorviMex.Common.Utility.Constants
{
	public static class ExtendedHttpStatusCodes
	{
		/// <summary>
		/// This constant is 429 even though it is named UnprocessableEntity.
		/// </summary>
		public const HttpStatusCode UnprocessableEntity = (HttpStatusCode)429;
	}
}
