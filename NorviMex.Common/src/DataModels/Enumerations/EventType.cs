namespace NorviMex.Common.DataModels.Enumerations
{
	/// <summary>
	/// Visibility types for events.
	/// </summary>
	public enum EventType
	{
		/// <summary>
		/// Private is the zero default.
		/// </summary>
		PrivateEvent = 0,
		PublicEvent = 1
	}
}
