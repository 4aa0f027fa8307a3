/*
 * Reply that carries only a status string under the key status.
 */
using Newtonsoft.Json;
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class KeepAliveResponse: WebSocketResponse 
    {
        [JsonProperty("status")]
        public string status { get; set; }
    }
}
