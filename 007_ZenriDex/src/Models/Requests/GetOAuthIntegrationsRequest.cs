/*
 * Request for the integrations of type oauth2. The constructor sets the action, and Type is fixed.
 */
using Newtonsoft.Json;
using ZenriDex.Data;

namespace ZenriDex.Models.Requests
{
    public class GetOAuthIntegrationsRequest : BackendRequest
    {
        [JsonProperty("type")] public string Type { get; } = "oauth2";

        public GetOAuthIntegrationsRequest()
        {
            action = "getOauthIntegrations";
        }
    }
}
