/*
 * Login-specific exception that hands its message, optional inner exception and optional
 * ErrorResponse unchanged to BaseException.
 */
using System;
using ZenriDex.Data.Common;
using ZenriDex.Models.Responses;
namespace ZenriDex.Data.Login
{
    public class LoginException : BaseException
    {
        public LoginException(string message, ErrorResponse errRes) : base(message, errRes) { }
        public LoginException(string message, Exception innerException, ErrorResponse errRes) : base(message, innerException, errRes) { }
        public LoginException(string message, Exception innerException) : base(message, innerException) { }
    }
}
