namespace ZenriDex.Data.Filters.Impl
{
    using System.Threading.Tasks;
    using ZenriDex.Data.Gateway;
    using ZenriDex.Models.Responses;
    using Xamarin.Forms;

    /// <summary>
    /// Attribute reports of a gateway itself (tag "gateway", cluster 0000 on endpoint 00): smart mode, time zone, temperature unit, status.
    /// </summary>
    public class GatewayAttributeReportFilter : BaseBroadcastFilter<AttributeBroadCast>
    {
        private IGatewayService gatewayService;

        public GatewayAttributeReportFilter()
        {
            this.gatewayService = DependencyService.Get<IGatewayService>();
        }

        public override Task<bool> HandleBroadcastAsync(AttributeBroadCast broadcast)
        {
            if ((broadcast.tags?.Contains("gateway") ?? false) || (broadcast.cluster_id == "0000" && broadcast.endpoint == "00"))
            {
                this.gatewayService.UpdateGatewayAttribute(broadcast);
                return Task.FromResult(true);
            }
            return Task.FromResult(false);
        }
    }
}
