/*
 * Gateway action that asks gateway_backup to restore one gateway from a cloud backup file, using a
 * passphrase. The constructor sets every field, and the getter-only properties keep them fixed.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using ZenriDex.Data;


namespace ZenriDex.Models.Requests
{
    public class RestoreFromCloudRequest : BackendRequest
    {
        public RestoreFromCloudRequest(string gatewayid, string passphrase, string filename)
        {
            base.action = "gatewayAction";

            Module = "gateway_backup";
            Function = "restore_cloud";

            GatewayID = gatewayid;

            var param = new Dictionary<string, object>();
            // The passphrase and file name travel together in one dictionary under the keys
            // passphrase and file.
            param.Add("passphrase", passphrase);
            param.Add("file", filename);

            // Wrapping the dictionary in a one-element array makes params serialize as a list
            // holding one object.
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
