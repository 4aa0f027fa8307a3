/*
 * Error reply with data and status, both set by its only constructor; there is no parameterless
 * one.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class ErrorResponse : WebSocketResponse
    {
        public string data { get; set; }
        public string status { get; set; }
        public ErrorResponse(string data, string status) {
            this.data = data;
            this.status = status;
        }
    }
}
