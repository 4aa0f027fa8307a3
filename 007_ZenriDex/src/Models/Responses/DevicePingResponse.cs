/*
 * Reply to a device ping, with cluster and command ids, a string payload, status and info, plus a
 * nested sourceAction object.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class DevicePingResponse : WebSocketResponse
    {
        public string clusterId { get; set; }
        public string cmdId { get; set; }
        public string data { get; set; }
        public string gatewayId { get; set; }
        public string glientId { get; set; }
        public string info { get; set; }
        public PingSourceAction sourceAction { get; set; }
        public string status { get; set; }
    }
    /// <summary>
    /// Nested in the ping reply; it repeats clusterId, cmdId, gatewayId and glientId, and adds
    /// deviceId, endpoint, requestId and value, all as strings.
    /// </summary>
    public class PingSourceAction
    {
        public string clusterId { get; set; }
        public string cmdId { get; set; }
        public string deviceId { get; set; }
        public string endpoint { get; set; }
        public string gatewayId { get; set; }
        public string glientId { get; set; }
        public string requestId { get; set; }
        public string value { get; set; }
        
    }


}
