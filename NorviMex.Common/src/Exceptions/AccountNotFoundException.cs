using System;

namespace NorviMex.Common.Exceptions
{
    /// <summary>
    /// Login refused because no account has the given username (404).
    /// </summary>
    public class AccountNotFoundException : Exception
    {
        public AccountNotFoundException() : base()
        {

        }
    }
}
