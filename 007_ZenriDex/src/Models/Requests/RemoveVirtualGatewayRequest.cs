/*
 * Cloud action that deletes a virtual gateway. The id is passed in a one-element params array.
 */
using Newtonsoft.Json;
using ZenriDex.Data;
using ZenriDex.Helper;
using System.Collections.Generic;

namespace ZenriDex.Models.Requests
{
    public class RemoveVirtualGatewayRequest : BackendRequest
    {
        public RemoveVirtualGatewayRequest(string id)
        {
            action = "cloudAction";

            // The module is the enum member name virtual_gateway, and the function is delete.
            Module = Constants.GatewayKind.virtual_gateway.ToString();
            Function = "delete";

            var param = new Dictionary<string, object>();
            // The id is sent under the key id inside the dictionary.
            param.Add("id", id);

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
