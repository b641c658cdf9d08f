namespace NorviMex.Droid.Fragments.Common
{
	/// <summary>
	/// The string resources of an error view: its message and the label of its action.
	/// </summary>
	public class ErrorUIStrings
	{
		/// <summary>
		/// Resource id of the message.
		/// </summary>
		public int MessageStringResId { get; private set; }

		/// <summary>
		/// Resource id of the action label.
		/// </summary>
		public int ActionStringResId { get; private set; }

		public ErrorUIStrings (int messageStringResId, int actionStringResId)
		{
			MessageStringResId = messageStringResId;
			ActionStringResId = actionStringResId;
		}
	}
}
