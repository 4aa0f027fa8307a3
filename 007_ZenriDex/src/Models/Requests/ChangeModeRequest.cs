/*
 * Message pairing a gateway id with a mode string, both sent unchanged.
 */
using Newtonsoft.Json;
using ZenriDex.Data;

namespace ZenriDex.Models.Requests

{
    public class ChangeModeRequest: WebSocketMessage
    {
        public string gatewayId { get; set; }

        public string mode { get; set; }
    }
}
