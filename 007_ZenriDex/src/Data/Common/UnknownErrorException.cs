/*
 * Concrete BaseException for otherwise unclassified failures; each constructor passes through to
 * the matching base overload, and the one without an ErrorResponse leaves Error null.
 */
using System;

namespace ZenriDex.Data.Common
{
    public class UnknownErrorException : BaseException
    {
        public UnknownErrorException(string message, Models.Responses.ErrorResponse errRes) : base(message, errRes)
        {
        }

        public UnknownErrorException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public UnknownErrorException(string message, Exception innerException, Models.Responses.ErrorResponse errRes) : base(message, innerException, errRes)
        {
        }
    }
}
