namespace NorviMex.Common.BusinessLogic
{
    using System.Text.RegularExpressions;

    /// <summary>
    /// <see cref="IInputValidator"/> default implementation.
    /// </summary>
    public class InputValidator : IInputValidator
    {       
        /// <summary>
        /// Pattern used to validate e-mail addresses.
        /// </summary>
        private string EmailRegexPattern = @"^(?!\.)(""([^""\r\\]|\\[""\r\\])*""|([-a-z0-9!#$%&'*+/=?^_`{|}~]|(?<!\.)\.)*)(?<!\.)@[a-z0-9][\w\.-]*[a-z0-9]\.[a-z][a-z\.]*[a-z]$";

        /// <summary>
        /// Regex instance used to test e-mails.
        /// </summary>
        private Regex emailRegex;

        /// <summary>
        /// Initializes a new instance of the <see cref="InputValidator"/> class.
        /// </summary>
        public InputValidator()
        {
            // IgnoreCase lets the lowercase-only character classes in the pattern accept uppercase
            // letters too.
            this.emailRegex = new Regex(EmailRegexPattern, RegexOptions.IgnoreCase);
        }

        /// <see cref="IInputValidator"/>
        public bool IsValidEmail(string possibleEmail)
        {
            // Null and empty return false before the regex, which would throw on null.
            if (string.IsNullOrEmpty(possibleEmail))
            {
                return false;
            }

            return this.emailRegex.IsMatch(possibleEmail);
        }

        /// <see cref="IInputValidator"/>
        public PasswordValidationStatus IsValidPassword(string possiblePassword)
        {
            // Length is the only rule enforced: "abcdefg" (7 characters) is Valid, "abcdef" (6) is
            // not. The other status values are never returned here.
            if (string.IsNullOrEmpty(possiblePassword) || possiblePassword.Length < 7)
            {
                return PasswordValidationStatus.MinimumLengthNotMet;
            }

            return PasswordValidationStatus.Valid;
        }
    }
}
