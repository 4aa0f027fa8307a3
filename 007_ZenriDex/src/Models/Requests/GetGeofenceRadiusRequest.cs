/*
 * Request for a gateway's geofence radius. It sends the gateway id and an untyped params list.
 */
using System.Collections.Generic;

namespace ZenriDex.Models.Requests
{
    using ZenriDex.Data;
    using System.Collections.Generic;

    public class GetGeofenceRadiusRequest : BackendRequest
    {
        public List<object> @params { get; set; }
        public string gatewayId { get; set; }
    }
}
