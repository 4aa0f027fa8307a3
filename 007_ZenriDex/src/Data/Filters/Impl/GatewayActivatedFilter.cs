namespace ZenriDex.Data.Filters.Impl
{
    using System.Threading.Tasks;
    using ZenriDex.Data.Gateway;
    using ZenriDex.Models.Responses;
    using Xamarin.Forms;

    public class GatewayActivatedFilter : BaseBroadcastFilter<GatewayBroadcast>
    {
        private IGatewayService gatewayService;

        public GatewayActivatedFilter()
        {
            this.gatewayService = DependencyService.Get<IGatewayService>();
        }

        public override async Task<bool> HandleBroadcastAsync(GatewayBroadcast broadcast)
        {
            // The gateway lists change on the main thread, where the pages read them and where an activation's answer adds to them.
            await Xamarin.Forms.Device.InvokeOnMainThreadAsync(() => this.gatewayService.AddGatewayActivated(new ActivatedGatewayBroadcast { data = broadcast.data, gatewayId = broadcast.gatewayId, status = broadcast.status }));
            return true;
        }
    }
}
