/*
 * Backend reply carrying gateway information as plain strings: a data payload, info text, gateway,
 * glient and response ids, and a status.
 */
using ZenriDex.Data;
namespace ZenriDex.Models.Responses
{
    public class AdvancedGatewayInfoSettings : BackendResponse
    {
        public string data { get; set; }
        public string gatewayId { get; set; }
        public string glientId { get; set; }
        public string info { get; set; }
        public string responseId { get; set; }
        public string status { get; set; }
    }
}
