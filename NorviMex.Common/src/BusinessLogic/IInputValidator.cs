namespace NorviMex.Common.BusinessLogic
{
    /// <summary>
    /// Defines an object that implements validation methods for common user inputs
    /// such as emails and passwords.
    /// </summary>
    public interface IInputValidator
    {
        /// <summary>
        /// Determines whether the specified email is valid.
        /// </summary>
        /// <returns><c>true</c> if the specified email is valid; otherwise, <c>false</c>.</returns>
        /// <param name="possibleEmail">Possible email.</param>
        bool IsValidEmail(string possibleEmail);

        /// <summary>
        /// Determines whether the specified possible password is valid.
        /// </summary>
        /// <returns><c>true</c> if the possible password is valid; otherwise, <c>false</c>.</returns>
        /// <param name="possiblePassword">Possible password.</param>
        PasswordValidationStatus IsValidPassword(string possiblePassword);
    }
}
