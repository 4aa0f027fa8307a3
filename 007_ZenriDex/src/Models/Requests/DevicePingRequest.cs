/*
 * Message addressing one command to a device through its gateway, device, endpoint, cluster and
 * command ids, plus a value; all of them are strings.
 */
using Newtonsoft.Json;
using ZenriDex.Data;

namespace ZenriDex.Models.Requests

{
    public class DevicePingRequest : WebSocketMessage
    {
        public string value { get; set; }
        public string gatewayId { get; set; }
        public string deviceId { get; set; }
        public string clusterId { get; set; }

        public string endpoint { get; set; }

        public string cmdId { get; set; }
    }
}
