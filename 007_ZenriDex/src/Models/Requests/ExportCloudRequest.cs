/*
 * Gateway action that asks the gateway_backup module to export a backup to the cloud, protected by
 * a passphrase. The constructor sets every field, and the getter-only properties keep them fixed
 * afterward.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using ZenriDex.Data;


namespace ZenriDex.Models.Requests
{
    public class ExportCloudRequest : BackendRequest
    {
        public ExportCloudRequest(string password, string gatewayid)
        {
            base.action = "gatewayAction";

            Module = "gateway_backup";
            Function = "export_cloud";

            GatewayID = gatewayid;

            var param = new Dictionary<string, object>();
            // The password is sent under the key passphrase.
            param.Add("passphrase", password);

            // The params value is a one-element array that wraps the dictionary, so it serializes
            // as a list holding one object.
            Parameters = new object[] { param };
        }

        [JsonProperty("function")]
        public string Function { get; }

        [JsonProperty("gatewayId")]
        public string GatewayID { get; }

        [JsonProperty("module")]
        public string Module { get; }

        [JsonProperty("params")]
        public object[] Parameters { get; }
    }
}
