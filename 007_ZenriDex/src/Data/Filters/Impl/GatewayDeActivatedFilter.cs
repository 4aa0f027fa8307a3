/*
 * Passes a gateway broadcast to the gateway service's deactivation handling, queued onto the
 * Xamarin.Forms main thread.
 */
namespace ZenriDex.Data.Filters.Impl
{
    using System.Threading.Tasks;
    using ZenriDex.Data.Gateway;
    using ZenriDex.Models.Responses;
    using Xamarin.Forms;

    public class GatewayDeActivatedFilter : BaseBroadcastFilter<GatewayBroadcast>
    {
        private IGatewayService gatewayService;

        public GatewayDeActivatedFilter()
        {
            // The service is resolved once, when the filter is constructed.
            this.gatewayService = DependencyService.Get<IGatewayService>();
        }

        public override Task<bool> HandleBroadcastAsync(GatewayBroadcast broadcast)
        {
            // The gateway lists change on the main thread, where the pages read them.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() => this.gatewayService.GatewayDeActivated(broadcast));
            // True is returned at once, before the queued call has run, so it does not report that
            // the call succeeded.
            return Task.FromResult(true);
        }
    }
}
