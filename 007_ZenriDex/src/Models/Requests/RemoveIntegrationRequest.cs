/*
 * Request with action removeIntegration. The caller sets the data string, which is serialized
 * under the data key.
 */
using Newtonsoft.Json;
using ZenriDex.Data;

namespace ZenriDex.Models.Requests
{
    public class RemoveIntegrationRequest : BackendRequest
    {
        public RemoveIntegrationRequest()
        {
            action = "removeIntegration";

        }

        [JsonProperty("data")]
        public string Data { get; set; }

    }
}
