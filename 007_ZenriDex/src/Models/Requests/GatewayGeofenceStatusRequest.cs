/*
 * Request for the geofence status of a gateway. It carries a channel, the gateway id, and an
 * untyped params list.
 */
using System.Collections.Generic;

namespace ZenriDex.Models.Requests
{
    using ZenriDex.Data;
    using System.Collections.Generic;

    public class GatewayGeofenceStatusRequest : BackendRequest
    {
        public string channel { get; set; }
        public string gatewayId { get; set; }
        public IList<object> @params { get; set; }
    }
}
