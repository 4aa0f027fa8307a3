/*
 * Reply to starting pairing, carrying the gateway id, a status and a plain string payload.
 */
using ZenriDex.Models.Responses;
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class BeginPairResponse : WebSocketResponse
    {
        public string data { get; set; }
        public string status { get; set; }
        public string gatewayId { get; set; }
    }

}
