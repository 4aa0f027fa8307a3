/*
 * Reply carrying only the gateway id and a status string.
 */
using Newtonsoft.Json;
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class ZWaveRepKResponse : WebSocketResponse
    {
        public string gatewayId { get; set; }

        public string status { get; set; }       
    }
}
