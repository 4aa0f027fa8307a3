/*
 * Abstract base for service exceptions that can carry an ErrorResponse in Error alongside the
 * usual message and inner exception.
 */
using System;

namespace ZenriDex.Data.Common
{
    public abstract class BaseException : Exception
    {
        public BaseException(string message, Models.Responses.ErrorResponse errRes) : base(message)
        {
            this.Error = errRes;
        }

        public BaseException(string message, Exception innerException, Models.Responses.ErrorResponse errRes) : base(message, innerException)
        {
            this.Error = errRes;
        }
        /// <summary>
        /// This overload leaves Error null, so readers of Error must handle a missing response.
        /// </summary>
        public BaseException(string message, Exception innerException) : base(message, innerException)
        {

        }
        public Models.Responses.ErrorResponse Error { get; set; }
    }
}
