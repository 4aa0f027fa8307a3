/*
 * Reply to a DisInvite request, with a string payload, gateway id and status.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class DisInviteResponse : WebSocketResponse
    {
        public string data { get; set; }
        public string gatewayId { get; set; }
        public string status { get; set; }
    }
}
