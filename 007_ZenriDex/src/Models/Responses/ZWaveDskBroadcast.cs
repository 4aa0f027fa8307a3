/*
 * Broadcast model whose only field of its own is the gateway id.
 */
using Newtonsoft.Json;
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class ZWaveDskBroadcast : WebSocketResponse
    {
        public string gatewayId { get; set; }
    }
}
