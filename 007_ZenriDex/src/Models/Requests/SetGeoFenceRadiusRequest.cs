/*
 * Request that sets a gateway's geofence radius. The radius is a whole number given in each Radius
 * entry.
 */
using System.Collections.Generic;

namespace ZenriDex.Models.Requests
{
    using ZenriDex.Data;
    using System.Collections.Generic;

    public class SetGeoFenceRadiusRequest : BackendRequest
    {
        public string gatewayId { get; set; }
        public List<Radius> @params { get; set; }
    }
    public class Radius
    {
        public int radius { get; set; }
    }
}
