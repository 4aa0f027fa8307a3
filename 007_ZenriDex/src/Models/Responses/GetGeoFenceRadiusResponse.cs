/*
 * Radius reply with data as an integer, left 0 when the key is missing, plus ids and status.
 */
using ZenriDex.Data;
namespace ZenriDex.Models.Responses
{
        public class GetGeoFenceRadiusResponse : BackendResponse
        {
        public int data { get; set; }
        public string gatewayId { get; set; }
        public string glientId { get; set; }
        public string status { get; set; }
    }
}
