using System;

namespace NorviMex.Common.Exceptions
{
    /// <summary>
    /// The requested resource is not in the cache or on the server.
    /// </summary>
    public class ResourceNotFoundException : Exception
    {
        public ResourceNotFoundException() : base()
        {

        }

        public ResourceNotFoundException(string message) : base(message)
        {

        }
    }
}
