/*
 * Holds the result of setting the geofence radius; here data is an integer, not a string.
 */
namespace ZenriDex.Models.Responses
{
    public class SetGeoFenceRadiusResponse : global::ZenriDex.Data.BackendResponse
    {
        public string gatewayId { get; set; }
        public string status { get; set; }
        public int data { get; set; }
        public string glientId { get; set; }
    }
}
