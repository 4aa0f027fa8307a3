/*
 * Gateway action that asks the gateway_backup module to list the metadata of its backups for one
 * gateway.
 */
using Newtonsoft.Json;
using ZenriDex.Data;


namespace ZenriDex.Models.Requests
{
    public class ListBackupsMetadataRequest : BackendRequest
    {

        public ListBackupsMetadataRequest(string gatewayid)
        {
            base.action = "gatewayAction";

            Module = "gateway_backup";
            Function = "list_backups_metadata";

            GatewayID = gatewayid;
        }

        [JsonProperty("function")]
        public string Function { get; }

        [JsonProperty("gatewayId")]
        public string GatewayID { get; }
        [JsonProperty("module")]
        public string Module { get; }

        /// <summary>
        /// Parameters is never assigned in this class, so it holds null.
        /// </summary>
        [JsonProperty("params")]
        public object[] Parameters { get; }

    }
}
