/*
 * An exception type derived from DALROFENException with the usual three constructors, adding no
 * data, so it can be caught alone or through its base.
 */
using System;

namespace ZenriDex.Data.Exceptions
{
    public class StatusErrorException : DALROFENException
    {
        public StatusErrorException()
        {
        }

        public StatusErrorException(string message) : base(message)
        {
        }

        public StatusErrorException(string message, Exception innerException) :
            base(message, innerException)
        {
        }
    }
}
