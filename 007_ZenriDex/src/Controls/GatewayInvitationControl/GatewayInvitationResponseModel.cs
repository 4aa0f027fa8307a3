/*
 * The answer to a gateway invitation link check: data is "confirm" when the link may be accepted.
 */
using Newtonsoft.Json;
using ZenriDex.Data;

namespace ZenriDex.Controls.GatewayInvitationControl
{
    public class GatewayInvitationResponseModel : BackendResponse
    {
        [JsonProperty("data")]
        public string Data { get; set; }
    }
}
