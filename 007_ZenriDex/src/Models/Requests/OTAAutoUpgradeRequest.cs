/*
 * Request that sets automatic over-the-air upgrades for a gateway. The on or off flag is the
 * status in each parameter entry.
 */
using System.Collections.Generic;
using ZenriDex.Data;

namespace ZenriDex.Models.Requests
{
    public class OTAAutoUpgradeRequest : BackendRequest
    {
        public List<OTAAutoUpgradeParam> @params { get; set; }
        public string gatewayId { get; set; }
        public string channel { get; set; }
    }

    public class OTAAutoUpgradeParam
    {
        public bool status { get; set; }
    }
}
