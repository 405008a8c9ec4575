/*
 * Exception that carries an optional HTTP status code and a server-supplied exception type name;
 * the constructors chain so any mix of message, type and status can be set.
 */
namespace TallaVia.Exceptions
{
    using System;

    public class ApiException : Exception
    {
        /// <summary>
        /// Stays 0 when a constructor without a status code is used.
        /// </summary>
        public int HttpStatusCode { get; set; }

        public string ExceptionType { get; set; }

        public ApiException(string message)
            : base(message)
        { }

        public ApiException(string message, string exceptionType)
            : base(message)
        {
            ExceptionType = exceptionType;
        }

        /// <summary>
        /// Builds a default message from the code, e.g. 404 gives "Server responded with error
        /// status code (404)." and stores 404 in HttpStatusCode.
        /// </summary>
        public ApiException(int httpStatusCode)
            : this($"Server responded with error status code ({httpStatusCode}).", httpStatusCode)
        { }

        public ApiException(string message, int httpStatusCode)
            : base(message)
        {
            HttpStatusCode = httpStatusCode;
        }

        public ApiException(string message, string exceptionType, int httpStatusCode)
            : this(message, exceptionType)
        {
            HttpStatusCode = httpStatusCode;
        }
    }
}
