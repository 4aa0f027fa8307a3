/*
 * Reply to removing a device; the device id appears both at the top level and inside data, and
 * nothing here keeps the two equal.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class DeviceRemoveResponse : WebSocketResponse
    {
        public string info { get; set; }
        public DeviceRemoveData data { get; set; }
        public string status { get; set; }
        public string deviceId { get; set; }
        public string gatewayId { get; set; }
    }
    public class DeviceRemoveData
    {
        public string deviceId { get; set; }
    }
}
