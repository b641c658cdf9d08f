using System;

namespace NorviMex.Common.Exceptions
{
    /// <summary>
    /// The device has no internet connection.
    /// </summary>
    public class NetworkUnavailableException : Exception
    {
        public NetworkUnavailableException() : base()
        {

        }
    }
}
