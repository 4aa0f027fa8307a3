/*
 * An exception type derived from DALROFENException that adds no members and only passes its
 * message and inner exception to its base.
 */
using System;

namespace ZenriDex.Data.Exceptions
{
    public class UnauthorizedException : DALROFENException
    {
        public UnauthorizedException()
        {
        }

        public UnauthorizedException(string message) : base(message)
        {
        }

        public UnauthorizedException(string message, Exception innerException) :
            base(message, innerException)
        {
        }
    }
}
