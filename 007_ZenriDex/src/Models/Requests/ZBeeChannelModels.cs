/*
 * Request that calls a module function about the ZigBee channel of a gateway. It also defines
 * Param, a single channel string that WifiChannelRequest uses as well.
 */
using ZenriDex.Data;
using System.Collections.Generic;

namespace ZenriDex.Models.Requests
{
    public class ZigBeeChannelRequest : BackendRequest
    {
        public string module { get; set; }
        public string function { get; set; }
        public List<Param> @params { get; set; }
        public string gatewayId { get; set; }
    }
    public class Param
    {
        public string channel { get; set; }
    }
}
