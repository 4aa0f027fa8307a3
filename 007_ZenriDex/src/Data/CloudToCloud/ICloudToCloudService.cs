/*
 * Lists active and available cloud integrations and removes one by string id; forceReload is
 * optional and false by default.
 */
namespace ZenriDex.Data.CloudToCloud
{
    using System.Threading.Tasks;
    using ZenriDex.Models.Responses;

    public interface ICloudToCloudService
    {
        Task<ActiveIntegrationsResponse> GetActiveIntegrations();

        Task<GetOAuthIntegrationsResponse> GetAvailableIntegrations(bool forceReload = false);

        Task<RemoveIntegrationResponse> RemoveIntegration(string id);
    }
}
