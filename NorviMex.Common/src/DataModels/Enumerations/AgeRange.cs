namespace NorviMex.Common.DataModels.Enumerations
{
	/// <summary>
	/// Age ranges classification for Persons.
	/// </summary>
	public enum AgeRange
	{
		/// <summary>
		/// Zero means the person has not given an age.
		/// </summary>
		Unspecified = 0,
		ZeroToSeventeen,
		EighteenToTwentyFive,
		TwentySixToFourty,
		FourtyOnePlus
	}
}
