/*
 * Defines a backend request that sets its inherited action to "activeIntegrations" and adds no
 * other fields.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Requests
{
    public class ActiveIntegrationsRequest : BackendRequest
    {
        public ActiveIntegrationsRequest() : base()
        {
            action = "activeIntegrations";
        }
    }
}
