/*
 * Reply with just a gateway id and a status string.
 */
using Newtonsoft.Json;
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class ZWaveDskResponse : WebSocketResponse
    {
        public string gatewayId { get; set; }

        public string status { get; set; }
    }
}
