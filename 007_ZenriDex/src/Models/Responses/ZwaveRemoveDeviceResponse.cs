/*
 * Holds a Z-Wave device-removal reply naming the removed deviceId, with status, gateway id and
 * glientId.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class ZwaveRemoveDeviceResponse: WebSocketResponse
    {
        public string glientId { get; set; }
        public string status { get; set; }
        public string gatewayId { get; set; }
        public string deviceId { get; set; }
    }
}
