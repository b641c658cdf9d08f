namespace NorviMex.Common.Internationalization
{
	/// <summary>
	/// Supported languages for UI internationalization strings.
	/// </summary>
	public enum SupportedLanguage
	{
		/// <summary>
		/// Unknown is the zero default.
		/// </summary>
		Unknown,
		English,
		Spanish
	}
}
