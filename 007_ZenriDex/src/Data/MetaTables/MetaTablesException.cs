/*
 * An exception type that passes a message, an optional inner exception and an ErrorResponse
 * straight to BaseException, adding no state or behavior of its own.
 */
using ZenriDex.Data.Common;
using ZenriDex.Models.Responses;
using System;

namespace ZenriDex.Data.MetaTables
{
    public class MetaTablesException : Common.BaseException
    {
        public MetaTablesException(string message, ErrorResponse errRes) : base(message, errRes)
        {
        }

        public MetaTablesException(string message, System.Exception innerException, ErrorResponse errRes) : base(message, innerException, errRes)
        {
        }
    }
}
