using System;

namespace NorviMex.Common.Exceptions
{
    /// <summary>
    /// Registration refused because another account uses the email (409).
    /// </summary>
    public class EmailAlreadyUsedException : Exception
    {
        public EmailAlreadyUsedException() : base()
        {

        }
    }
}
