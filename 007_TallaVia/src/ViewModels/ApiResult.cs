namespace TallaVia.ViewModels
{
    using System;

    /// <summary>
    /// Base of every API reply; the error constructors set Success to false.
    /// </summary>
    public class ApiResult
    {
        public ApiResult() => Success = true;

        public ApiResult(string errorMessage)
        {
            Success = false;
            Message = errorMessage ?? throw new ArgumentNullException(nameof(errorMessage));
        }

        public ApiResult(Exception exception)
        {
            if (exception == null) throw new ArgumentNullException(nameof(exception));

            Success = false;
            Message = exception.Message;
            ExceptionType = exception.GetType().FullName;
        }

        /// <summary>
        /// Whether the API has been performed successfully.
        /// </summary>
        public bool Success { get; }

        /// <summary>
        /// The error message in case <see cref="Success"/> is <c>false</c>.
        /// </summary>
        public string Message { get; }

        /// <summary>
        /// Full type name of the exception on the side that built the result, if any.
        /// </summary>
        public string ExceptionType { get; set; }
    }
}
