namespace NorviMex.Common.PlatformServices.Models
{
	/// <summary>
	/// Push notification types.
	/// </summary>
	public enum PushNotificationType
	{
        /// <summary>
        /// The only push type defined is the question data update.
        /// </summary>
        QuestionDataUpdate
	}
}
