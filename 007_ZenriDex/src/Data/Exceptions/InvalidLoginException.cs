/*
 * An exception type derived from DALROFENException that carries only a message and an optional
 * inner exception, so it can be caught alone or through its base.
 */
using System;

namespace ZenriDex.Data.Exceptions
{
    public class InvalidLoginException : DALROFENException
    {
        public InvalidLoginException()
        {
        }

        public InvalidLoginException(string message) : base(message)
        {
        }

        public InvalidLoginException(string message, Exception innerException) :
            base(message, innerException)
        {
        }
    }
}
