/*
 * Holds a sunrise and sunset response. The nested GatewayInfoData keeps the two integer offsets,
 * while cached and status arrive as strings.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class SunriseSunsetResponse : BackendResponse
    {
        public string cached { get; set; }
        public GatewayInfoData data { get; set; }
        public string gatewayId { get; set; }
        public string status { get; set; }
        public string glientId { get; set; }

        public class GatewayInfoData
        {
            public int sun_rise_offset { get; set; }
            public int sun_set_offset { get; set; }
        }
    }
}
