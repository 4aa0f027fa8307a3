/*
 * Passes each gateway info broadcast to IGatewayService.UpdateGatewayInfo on the calling thread.
 * The broadcast counts as handled only when that returns a gateway, i.e. when the gateway is
 * already in the list.
 */
namespace ZenriDex.Data.Filters.Impl
{
    using System.Threading.Tasks;
    using ZenriDex.Data.Gateway;
    using ZenriDex.Models.Responses;
    using Xamarin.Forms;

    public class GatewayInfoChangedFilter : BaseBroadcastFilter<GatewayInfoResponse>
    {
        private IGatewayService gatewayService;

        public GatewayInfoChangedFilter()
        {
            this.gatewayService = DependencyService.Get<IGatewayService>();
        }

        public override Task<bool> HandleBroadcastAsync(GatewayInfoResponse broadcast)
        {
            return Task.FromResult(this.gatewayService.UpdateGatewayInfo(broadcast) != null);
        }
    }
}
