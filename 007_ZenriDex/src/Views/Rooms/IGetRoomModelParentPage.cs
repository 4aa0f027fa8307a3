using System.Collections.Generic;
using ZenriDex.Models.Settings;

namespace ZenriDex.Views.Rooms
{
    // A page that takes the rooms chosen on CreateRoomPage while a home is being created.
    public interface IGetRoomModelParentPage
    {
        List<RoomsDraggableModel> newRoom { get; set; }
    }
}
