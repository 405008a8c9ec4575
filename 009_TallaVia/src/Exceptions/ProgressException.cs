using System;

namespace TallaVia.Exceptions
{
    /// <summary>
    /// A progress report doesn't fit the job's state, or there is none.
    /// </summary>
    public class ProgressException : Exception
    {
        public ProgressException(string message)
            : base(message)
        { }
    }
}
