/*
 * Response carrying a full Gateway object alongside its id and a status string.
 */
using Newtonsoft.Json;
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class ActivatedGatewayBroadcast : WebSocketResponse
    {
        public Gateway data { get; set; }

        public string gatewayId { get; set; }

        public string status { get; set; }
    }
}
