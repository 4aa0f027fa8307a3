/*
 * Holds a thermostat mode-change reply: data is a plain string, with status, gateway id and
 * glientId.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class ThermostatModeChangeResponse: WebSocketResponse
    {
        public string data { get; set; }
        public string status { get; set; }
        public string gatewayId { get; set; }
        public string glientId { get; set; }
    }
}
