/*
 * Message setting a new name and location string on the gateway whose id it carries.
 */
using Newtonsoft.Json;
using ZenriDex.Data;

namespace ZenriDex.Models.Requests

{
    public class UpdateGatewayRequest : WebSocketMessage
    {
        public string name { get; set; }

        public string location { get; set; }

        public string gatewayId { get; set; }
    }
}
