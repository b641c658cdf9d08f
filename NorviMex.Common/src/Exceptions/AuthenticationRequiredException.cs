using System;

namespace NorviMex.Common.Exceptions
{
    /// <summary>
    /// No user is logged in, or the server refused the token (401/403).
    /// </summary>
    public class AuthenticationRequiredException : Exception
    {
        public AuthenticationRequiredException() : base()
        {

        }

        public AuthenticationRequiredException(string message) : base(message)
        {

        }
    }
}
