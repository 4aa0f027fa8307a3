/*
 * Lists the user's active cloud integrations and the ones that can be added (OAuth), and removes
 * one, through App.WebsocketManager. The available list is kept after the first read.
 */
[assembly: Xamarin.Forms.Dependency(typeof(ZenriDex.Data.CloudToCloud.CloudToCloudService))]
namespace ZenriDex.Data.CloudToCloud
{
    using System.Threading.Tasks;
    using Xamarin.Forms;
    using ZenriDex.Models.Requests;
    using ZenriDex.Models.Responses;

    public class CloudToCloudService : ICloudToCloudService
    {
        private static GetOAuthIntegrationsResponse availableIntegrations;

        public Task<ActiveIntegrationsResponse> GetActiveIntegrations()
            => App.WebsocketManager.SendAsync<ActiveIntegrationsRequest, ActiveIntegrationsResponse>(new ActiveIntegrationsRequest());

        public async Task<GetOAuthIntegrationsResponse> GetAvailableIntegrations(bool forceReload = false)
        {
            if (availableIntegrations == null || forceReload)
                availableIntegrations = await App.WebsocketManager.SendAsync<GetOAuthIntegrationsRequest, GetOAuthIntegrationsResponse>(new GetOAuthIntegrationsRequest());
            return availableIntegrations;
        }

        public Task<RemoveIntegrationResponse> RemoveIntegration(string id)
            => App.WebsocketManager.SendAsync<RemoveIntegrationRequest, RemoveIntegrationResponse>(new RemoveIntegrationRequest { Data = id });
    }
}
