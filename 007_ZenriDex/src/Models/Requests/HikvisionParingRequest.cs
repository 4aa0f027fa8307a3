/*
 * Request that pairs a camera through a gateway module function. Each HikvisionParam entry pairs a
 * code with a deviceId. The module, function, channel and gatewayId are set by the caller.
 */
using System.Collections.Generic;

namespace ZenriDex.Models.Requests
{
    using ZenriDex.Data;
    using System.Collections.Generic;

    public class HikvisionParingRequest : BackendRequest
    {
        public List<HikvisionParam> @params { get; set; }
        public string module { get; set; }
        public string gatewayId { get; set; }
        public string function { get; set; }
        public string channel { get; set; }
    }

    public class HikvisionParam
    {
        public string code { get; set; }
        public string deviceId { get; set; }
    }
}
