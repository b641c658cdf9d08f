namespace NorviMex.Common.BusinessLogic
{
    /// <summary>
    /// Possible results of validating user input such as passwords.
    /// </summary>
    public enum PasswordValidationStatus
    {
        /// <summary>
        /// Values are explicit, so existing numbers must stay fixed if members are added.
        /// </summary>
        Valid = 0,
        MinimumLengthNotMet = 1,
        MissingUppercase = 2,
        MissingLowercase = 3,
        MissingNumber = 4,
        WrongEmailFormat = 5,
    }
}
