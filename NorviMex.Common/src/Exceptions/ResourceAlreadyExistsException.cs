using System;

namespace NorviMex.Common.Exceptions
{
    /// <summary>
    /// A resource with the same name exists and is not overwritten.
    /// </summary>
    public class ResourceAlreadyExistsException : Exception
    {
        public ResourceAlreadyExistsException(string message) : base(message)
        {

        }
    }
}
