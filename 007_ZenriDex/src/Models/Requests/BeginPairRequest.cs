/*
 * Message carrying just the id of the target gateway.
 */
using Newtonsoft.Json;
using ZenriDex.Data;

namespace ZenriDex.Models.Requests

{
    public class BeginPairRequest: WebSocketMessage
    {
        public string gatewayId { get; set; }
    }
}
