/*
 * Holds the result of removing a gateway location as string data, a status and the gateway and
 * glientId values.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class RemoveGatewayLocationResponse : BackendResponse
    {
        public string data { get; set; }
        public string gatewayId { get; set; }
        public string glientId { get; set; }
        public string status { get; set; }
    }
}
