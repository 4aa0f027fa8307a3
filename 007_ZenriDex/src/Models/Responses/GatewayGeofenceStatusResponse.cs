/*
 * Geofence status reply keeping function, module, data and gateway id, all as plain strings.
 */
using ZenriDex.Data;
namespace ZenriDex.Models.Responses
{
    public class GatewayGeofenceStatusResponse : BackendResponse
    {
        public string function { get; set; }
        public string module { get; set; }
        public string data { get; set; }
        public string gatewayId { get; set; }
    }
}
