namespace NorviMex.Common.DataModels.Enumerations
{
	/// <summary>
	/// Key container, provided as a way for clustering files
	/// in groups (i.e. exhibitors, news...)
	/// </summary>
	public enum FileContainer
	{
		/// <summary>
		/// Several names share the value 1, so converting 1 back to a name cannot tell them apart.
		/// </summary>
		GenericFiles = 1,
		ProfileImages = 1,
		EventImages = 1,
		BannerImages = 3,
		NoteAttachments = 4,
	}
}
