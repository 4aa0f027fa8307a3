/*
 * Request that calls a module function on a gateway. Each ParamList entry carries a boolean status
 * that switches the gateway's devices.
 */
using ZenriDex.Data;
using System.Collections.Generic;

namespace ZenriDex.Models.Requests
{
    public class ToggleGatewayDevicesRequest : BackendRequest
    {
        public string module { get; set; }
        public string function { get; set; }
        public List<ParamList> @params { get; set; }
        public string gatewayId { get; set; }
    }
    public class ParamList
    {
        public bool status { get; set; }
    }
}
