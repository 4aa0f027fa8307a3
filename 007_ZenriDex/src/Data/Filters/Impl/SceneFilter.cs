namespace ZenriDex.Data.Filters.Impl
{
    using System.Threading.Tasks;
    using ZenriDex.Data.Gateway;
    using ZenriDex.Data.Rules;
    using ZenriDex.Models.Responses;
    using Xamarin.Forms;

    /// <summary>
    /// Reads the scenes again when an attribute report of the selected gateway is tagged "scene".
    /// </summary>
    public class SceneFilter : BaseBroadcastFilter<AttributeBroadCast>
    {
        public override async Task<bool> HandleBroadcastAsync(AttributeBroadCast broadcast)
        {
            if (!(broadcast.tags?.Contains("scene") ?? false) || !DependencyService.Get<IGatewayService>().IsGatewayInCurrentUIContext(broadcast.gatewayId))
                return false;

            await DependencyService.Get<IRuleService>().GetScenesReadOnly();
            return true;
        }
    }
}
