/*
 * Message pairing a temperature unit string with the gateway it applies to.
 */
using Newtonsoft.Json;
using ZenriDex.Data;

namespace ZenriDex.Models.Requests

{
    public class ChangeTempUnitRequest : WebSocketMessage
    {
        public string unit { get; set; }

        public string gatewayId { get; set; }
      
    }
}
