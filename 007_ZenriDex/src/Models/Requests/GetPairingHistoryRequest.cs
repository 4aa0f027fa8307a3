/*
 * Request for the pairing history of a gateway. It carries glientId, a channel, the gateway id,
 * and an untyped params list.
 */
using System.Collections.Generic;

namespace ZenriDex.Models.Requests
{
    using ZenriDex.Data;
    using System.Collections.Generic;

    public class GetPairingHistoryRequest : BackendRequest
    {
        public string glientId { get; set; }
        public string channel { get; set; }
        public string gatewayId { get; set; }
        public List<object> @params { get; set; }
    }
}
