/*
 * Device command message. The gateway, device, endpoint, cluster and command ids address the
 * target, and value carries the new setting as a string.
 */
using Newtonsoft.Json;
using ZenriDex.Data;

namespace ZenriDex.Models.Requests

{
    public class ThermostateModeChangeRequest:WebSocketMessage
    {
        public string gatewayId { get; set; }

        public string deviceId { get; set; }

        public string clusterId { get; set; }

        public string endpoint { get; set; }

        public string cmdId { get; set; }

        public string value { get; set; }
    }
}
