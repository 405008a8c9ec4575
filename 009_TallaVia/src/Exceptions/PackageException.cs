using System;

namespace TallaVia.Exceptions
{
    /// <summary>
    /// A package can't be stored, found or read.
    /// </summary>
    public class PackageException : Exception
    {
        public PackageException(string message)
            : base(message)
        { }

        public PackageException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
}
