/*
 * Holds a user-invitation reply whose data field is a plain string, plus gateway id and status.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class InviteUserResponse: WebSocketResponse
    {
        public string data { get; set; }
        public string gatewayId { get; set; }
        public string status { get; set; }
    }
}
