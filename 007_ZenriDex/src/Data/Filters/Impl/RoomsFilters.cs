namespace ZenriDex.Data.Filters.Impl
{
    using System.Threading.Tasks;
    using ZenriDex.Data.Gateway;
    using ZenriDex.Data.Rooms;
    using ZenriDex.Models.Responses;
    using Xamarin.Forms;

    /// <summary>
    /// Reads the rooms again when an attribute report of the selected gateway is tagged "rooms".
    /// </summary>
    public class RoomsFilters : BaseBroadcastFilter<AttributeBroadCast>
    {
        public override async Task<bool> HandleBroadcastAsync(AttributeBroadCast broadcast)
        {
            if (!(broadcast.tags?.Contains("rooms") ?? false) || !DependencyService.Get<IGatewayService>().IsGatewayInCurrentUIContext(broadcast.gatewayId))
                return false;

            await DependencyService.Get<IRoomsService>().GetRoomsAsync(true);
            return true;
        }
    }
}
