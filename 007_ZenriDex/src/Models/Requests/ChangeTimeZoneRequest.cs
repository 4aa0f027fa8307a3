/*
 * Message for one gateway carrying two separate time-zone strings, timezone and tz, and both are
 * serialized.
 */
using Newtonsoft.Json;
using ZenriDex.Data;

namespace ZenriDex.Models.Requests

{
    public class ChangeTimeZoneRequest:WebSocketMessage
    {
        public string gatewayId { get; set; }

        public string timezone { get; set; }

        public string tz { get; set; }
    }
}
