/*
 * Base of the backend handler's request exceptions (Data/Exceptions.cs).
 */
using System;

namespace ZenriDex.Data
{
    public class ApiException : Exception
    {
        public ApiException()
        {
        }

        public ApiException(string message) : base(message)
        {
        }

        public ApiException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
