/*
 * Holds a socket message about a device joining a gateway, with status, pair state, Z-Wave
 * security level and a numeric ts.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class NewDeviceJoiningBroadcast: WebSocketResponse
    {
        public string gatewayId { get; set; }
        public string status { get; set; }
        public string pairState { get; set; }
        public int zwaveSecurityLevel { get; set; }
        public long ts { get; set; }
        public string rocid { get; set; }
        public string id { get; set; }
    }
}
