namespace NorviMex.Common.DataModels.Enumerations
{
	/// <summary>
	/// Genders for Person profiles.
	/// </summary>
	public enum Gender
	{
		Unspecified = 0,
		Male = 1,
		Female = 2
	}
}
