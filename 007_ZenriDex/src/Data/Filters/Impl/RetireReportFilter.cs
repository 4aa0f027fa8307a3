/*
 * Hands a retire alert to the history service, but only when its gateway is in the current UI
 * context. The boolean result tells the caller whether the broadcast was taken.
 */
namespace ZenriDex.Data.Filters.Impl
{
    using System.Threading.Tasks;
    using ZenriDex.Data.Gateway;
    using ZenriDex.Data.History;
    using ZenriDex.Models.Responses;
    using Xamarin.Forms;

    public class RetireReportFilter: BaseBroadcastFilter<RetireAlertResponse>
    {
        private readonly IGatewayService gatewayservice;
        private readonly IHistoryService historyService;
        public RetireReportFilter()
        {
            // Both services are resolved once, when the filter is constructed.
            this.gatewayservice = DependencyService.Get<IGatewayService>();
            this.historyService = DependencyService.Get<IHistoryService>();
        }

        public override Task<bool> HandleBroadcastAsync(RetireAlertResponse broadcast)
        {
            // The gateway check decides everything: a broadcast for another gateway never reaches
            // the history service.
            if (gatewayservice.IsGatewayInCurrentUIContext(broadcast.gatewayId))
            {
                historyService.RetireReportBroadcast(broadcast);
                return Task.FromResult(true);
            }

            // False means this filter ignored the broadcast; nothing was recorded.
            return Task.FromResult(false);
        }
    }
}
