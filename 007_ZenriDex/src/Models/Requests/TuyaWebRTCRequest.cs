/*
 * Request that carries a gateway id and a device id.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Requests
{
    public class TuyaWebRTCRequest : BackendRequest
    {
        public string gatewayId { get; set; }

        public string deviceId { get; set; }
    }
}
