/*
 * Reply to a mode change, with the gateway id, glientId, status and a plain string payload.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class ChangeModeResponse : WebSocketResponse
    {
        public string data { get; set; }
        public string glientId { get; set; }
        public string status { get; set; }
        public string gatewayId { get; set; }
    }
}
