/*
 * An exception type derived from DALROFENException that only forwards its message and optional
 * inner exception, so callers can catch it alone or through the data-layer base.
 */
using System;
using ZenriDex.Data.Exceptions;

namespace ZenriDex.Data.Gateway.Exceptions
{
    public class GatewayBeingPairException : DALROFENException
    {
        public GatewayBeingPairException()
        {
        }

        public GatewayBeingPairException(string message)
            : base(message)
        {
        }

        public GatewayBeingPairException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
