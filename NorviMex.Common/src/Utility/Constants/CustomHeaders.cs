/*
 * Holds a single custom HTTP header name, exposed as AuthHeader.
 */
namespace NorviMex.Common.Utility.Constants
{
	public static class CustomHeaders
	{
		public const string AuthHeader = "X-NORVIMEX-TOKEN";
	}
}
