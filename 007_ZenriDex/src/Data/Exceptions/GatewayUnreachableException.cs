/*
 * An exception type that derives from DALROFENException and only forwards its message and inner
 * exception to it, so it can be caught on its own or through its base.
 */
using System;

namespace ZenriDex.Data.Exceptions
{
    public class GatewayUnreachableException : DALROFENException
    {
        public GatewayUnreachableException()
        {
        }

        public GatewayUnreachableException(string message) : base(message)
        {
        }

        public GatewayUnreachableException(string message, Exception innerException) :
        base(message, innerException)
        {
        }
    }
}
