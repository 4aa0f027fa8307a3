/*
 * Builds a generic "cloudAction" backend request from a module name, a function name and string
 * key/value parameters. The JsonProperty attributes serialize these as "module", "function" and
 * "params". All three are get-only and set once in the constructor, so a new request is needed for
 * each call.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using ZenriDex.Data;

namespace ZenriDex.Models.Requests
{
    public class CloudActionRequest : BackendRequest
    {
        public CloudActionRequest(string module, string function, IDictionary<string, string> parameters) : base()
        {
            this.action = "cloudAction";
            this.Module = module;
            this.Function = function;
            this.Parameters = parameters;
        }

        [JsonProperty("function")]
        public string Function { get; }

        [JsonProperty("module")]
        public string Module { get; }

        [JsonProperty("params")]
        public IDictionary<string, string> Parameters { get; }
    }
}
