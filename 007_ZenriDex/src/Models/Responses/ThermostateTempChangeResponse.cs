/*
 * Holds a thermostat temperature-change reply whose data is kept as a plain string with status and
 * gateway id.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class ThermostateTempChangeResponse: WebSocketResponse
    {
        public string data { get; set; }
        public string status { get; set; }
        public string gatewayId { get; set; }
    }
}
