namespace ZenriDex.Data.Filters.Impl
{
    using System.Linq;
    using System.Threading.Tasks;
    using ZenriDex.Data.Gateway;
    using ZenriDex.Data.Rooms;
    using ZenriDex.Models;
    using ZenriDex.Models.Responses;
    using Xamarin.Forms;

    /// <summary>
    /// Reads the rooms again when an attribute report of the selected gateway is tagged "rooms", and tells
    /// the open room lists (ROOM_CREATED_OR_EDITED per room, ROOM_DELETED per room gone).
    /// </summary>
    public class RoomsFilters : BaseBroadcastFilter<AttributeBroadCast>
    {
        public override async Task<bool> HandleBroadcastAsync(AttributeBroadCast broadcast)
        {
            if (!(broadcast.tags?.Contains("rooms") ?? false) || !DependencyService.Get<IGatewayService>().IsGatewayInCurrentUIContext(broadcast.gatewayId))
                return false;

            var before = ((App)Application.Current).State.Rooms?.ToList();
            var rooms = await DependencyService.Get<IRoomsService>().GetRoomsAsync(true);
            if (rooms == null)
                return true;
            Device.BeginInvokeOnMainThread(() =>
            {
                foreach (var room in rooms)
                    MessagingCenter.Send<object, RoomsModel>(this, "ROOM_CREATED_OR_EDITED", room);
                foreach (var room in before?.Where(b => !rooms.Any(r => r.Id == b.Id)) ?? Enumerable.Empty<RoomsModel>())
                    MessagingCenter.Send<object, string>(this, "ROOM_DELETED", room.Id);
            });
            return true;
        }
    }
}
