/*
 * Exceptions derived from ApiException that report failed backend calls, with properties for the
 * request, response or status involved.
 */
using System;

namespace ZenriDex.Data
{
    /// <summary>
    /// Carries the offending raw message in Response; Formatter throws it when a message header is
    /// malformed.
    /// </summary>
    public class InvalidMessageApiException : ApiException
    {
        #region Constructors

        public InvalidMessageApiException() : base()
        {
        }

        public InvalidMessageApiException(string message) : base(message)
        {
        }

        public InvalidMessageApiException(string message, Exception innerException) : base(message, innerException)
        {
        }

        #endregion

        #region Public Properties

        public string Response { get; set; }

        #endregion
    }

    /// <summary>
    /// Carries the request, the raw response and the reported status of an operation that failed.
    /// </summary>
    public class OperationFailedApiException : ApiException
    {
        #region Constructors

        public OperationFailedApiException() : base()
        {
        }

        public OperationFailedApiException(string message) : base(message)
        {
        }

        public OperationFailedApiException(string message, Exception innerException) : base(message, innerException)
        {
        }

        #endregion

        #region Public Properties

        public BackendRequest Request { get; set; }
        public string Response { get; set; }
        public string Status { get; set; }

        #endregion
    }

    /// <summary>
    /// Carries the request that could not be completed.
    /// </summary>
    public class RequestFailedApiException : ApiException
    {
        #region Constructors

        public RequestFailedApiException() : base()
        {
        }

        public RequestFailedApiException(string message) : base(message)
        {
        }

        public RequestFailedApiException(string message, Exception innerException) : base(message, innerException)
        {
        }

        #endregion

        #region Public Properties

        public BackendRequest Request { get; set; }

        #endregion
    }

    /// <summary>
    /// Has no extra data; only its type marks the failure as a timeout.
    /// </summary>
    public class RequestTimeoutApiException : ApiException
    {
        #region Constructors

        public RequestTimeoutApiException() : base()
        {
        }

        public RequestTimeoutApiException(string message) : base(message)
        {
        }

        public RequestTimeoutApiException(string message, Exception innerException) : base(message, innerException)
        {
        }

        #endregion
    }
}
