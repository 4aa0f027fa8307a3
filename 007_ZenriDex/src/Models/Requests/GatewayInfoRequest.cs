/*
 * Message whose only field is the gateway id.
 */
using Newtonsoft.Json;
using ZenriDex.Data;

namespace ZenriDex.Models.Requests

{
    public class GatewayInfoRequest:WebSocketMessage
    {
        public string gatewayId { get; set; }
    }
}
