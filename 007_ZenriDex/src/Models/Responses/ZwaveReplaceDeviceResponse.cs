/*
 * Holds a Z-Wave device-replacement reply with glientId, status and gateway id only.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class ZwaveReplaceDeviceResponse:WebSocketResponse
    {
        public string glientId { get; set; }
        public string status { get; set; }
        public string gatewayId { get; set; }
    }
}
