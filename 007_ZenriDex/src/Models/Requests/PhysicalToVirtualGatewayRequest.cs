/*
 * Cloud action that sends the same migrate function as MigrateVirtualGatewayRequest. It passes
 * only a source id, with no destination.
 */
using Newtonsoft.Json;
using ZenriDex.Data;
using ZenriDex.Helper;
using System.Collections.Generic;

namespace ZenriDex.Models.Requests
{
    public class PhysicalToVirtualGatewayRequest : BackendRequest
    {
        public PhysicalToVirtualGatewayRequest(string sourceid)
        {
            action = "cloudAction";

            // The module name comes from the enum member name virtual_gateway.
            Module = Constants.GatewayKind.virtual_gateway.ToString();
            Function = "migrate";

            var param = new Dictionary<string, object>();
            param.Add("source", sourceid);

            // The params value is a one-element array that holds the dictionary.
            Parameters = new object[] { param };
        }

        [JsonProperty("function")]
        public string Function { get; }

        [JsonProperty("module")]
        public string Module { get; }

        [JsonProperty("params")]
        public object[] Parameters { get; }
    }
}
