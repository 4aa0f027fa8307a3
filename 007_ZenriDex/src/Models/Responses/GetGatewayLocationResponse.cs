/*
 * Response that pairs a gateway's Location data with the gatewayId, glientId and status strings.
 */
namespace ZenriDex.Models.Responses
{
    using ZenriDex.Data;
    using ZenriDex.Models.Requests;

    public class GetGatewayLocationResponse : BackendResponse
    {
        public Location data { get; set; }

        public string gatewayId { get; set; }

        public string glientId { get; set; }

        public string status { get; set; }
    }
}
