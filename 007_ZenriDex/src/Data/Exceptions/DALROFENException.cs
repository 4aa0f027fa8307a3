/*
 * Base exception for the data layer: it only forwards an optional message and inner exception to
 * Exception, and every exception type shown here derives from it.
 */
using System;

namespace ZenriDex.Data.Exceptions
{
    public class DALROFENException : Exception
    {
        public DALROFENException()
        {
        }

        public DALROFENException(string message) : base(message)
        {
        }

        public DALROFENException(string message, Exception innerException) :
        base(message, innerException)
        {
        }
    }
}
