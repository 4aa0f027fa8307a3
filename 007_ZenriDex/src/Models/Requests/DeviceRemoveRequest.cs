/*
 * Message naming a device twice: once as the top-level deviceId and once inside a nested device
 * object with its own id.
 */
using Newtonsoft.Json;
using ZenriDex.Data;

namespace ZenriDex.Models.Requests

{
    public class DeviceRemoveRequest:WebSocketMessage
    {
        public string gatewayId { get; set; }

        public string deviceId { get; set; }

        public DeviceRemove device { get; set; }
    }

    public class DeviceRemove
    {
        public string id { get; set; }
    }
}
