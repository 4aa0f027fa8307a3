/*
 * Request that calls a module function about the Wi-Fi channel of a gateway. Each Param entry
 * holds a channel string.
 */
using System.Collections.Generic;

namespace ZenriDex.Models.Requests
{
    using ZenriDex.Data;
    using System.Collections.Generic;

    public class WifiChannelRequest : BackendRequest
    {
        public string module { get; set; }
        public string function { get; set; }
        public List<Param> @params { get; set; }
        public string gatewayId { get; set; }
    }
}
