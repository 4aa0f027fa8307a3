/*
 * Request that sets a gateway's location. Each Location entry gives latitude and longitude as
 * doubles.
 */
using System.Collections.Generic;

namespace ZenriDex.Models.Requests
{
    using ZenriDex.Data;
    using System.Collections.Generic;

    public class SetGatewayLocationRequest : BackendRequest
    {
        public string gatewayId { get; set; }
        public List<Location> @params { get; set; }
    }
    public class Location
    {
        public double latitude { get; set; }
        public double longitude { get; set; }
    }
}
