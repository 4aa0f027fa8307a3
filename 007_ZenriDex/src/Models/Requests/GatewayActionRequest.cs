/*
 * Generic gateway action. It sends a module name, a function name, a gateway id, and one typed
 * argument wrapped in a params array.
 */
using Newtonsoft.Json;
using ZenriDex.Data;

namespace ZenriDex.Models.Requests
{
    public class GatewayActionRequest<T> : BackendRequest
    {
        [JsonProperty("params")]
        public T[] parameters = new T[1];

        /// <summary>
        /// For example, new GatewayActionRequest&lt;Param&gt;("m", "f", p, "g") serializes params
        /// as [p].
        /// </summary>
        public GatewayActionRequest(string module, string function, T extension, string gatewayid)
        {
            action = "gatewayAction";
            Module = module;
            Function = function;
            parameters[0] = extension;
            GatewayId = gatewayid;
        }

        [JsonProperty("function")]
        public string Function { get; }

        [JsonProperty("module")]
        public string Module { get; }

        [JsonProperty("gatewayId")]
        public string GatewayId { get; }
    }
}
