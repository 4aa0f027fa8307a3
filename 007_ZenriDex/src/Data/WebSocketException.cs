/*
 * Exception for WebSocket failures that can carry the server's ErrorResponse alongside the message
 * and the inner exception.
 */
using ZenriDex.Models.Responses;
using System;

namespace ZenriDex.Data
{
    public class WebSocketException : Exception
    {
        /// <summary>
        /// Set only by the four-argument constructor; otherwise it stays null unless assigned
        /// afterwards.
        /// </summary>
        public ErrorResponse Error { get; set; }
        public WebSocketException()
        {
        }

        public WebSocketException(String message) : base(message)
        {
        }

        public WebSocketException(String message, Exception innerException) : base(message, innerException)
        {

        }

        public WebSocketException(String message, Exception innerException, ErrorResponse errRes) : base(message, innerException)
        {
            Error = errRes;
        }

    }
}
