/*
 * Rooms of the selected gateway and the devices in them (implemented by RoomsService).
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ZenriDex.Models;
using ZenriDex.Models.Responses;

namespace ZenriDex.Data.Rooms
{
    public interface IRoomsService
    {
        /// <summary>
        /// The rooms request methods all return Task; the storage, icon, ordering and
        /// predefined-room methods answer synchronously.
        /// </summary>
        Task<bool> AddNewDevicesInRoomAsync(string roomId, List<RoomsDevices> roomsDevices);

        Task<string> AddNewRoomAsync(string name, string icon, List<RoomsDevices> roomsDevices);

        List<DeviceReportDatum> GetDevicesInRoom(string roomId);

        List<RoomsModel> GetPredefinedRooms();

        /// <summary>
        /// forceRefresh defaults to false, so a plain call may be answered without a new request.
        /// </summary>
        Task<List<RoomsModel>> GetRoomsAsync(bool forceRefresh = false);

        Task<bool> RemoveDeviceFromRoomAsync(string roomId, List<RoomsDevices> roomsDevices);

        Task<bool> DeleteRoomAsync(string id);

        /// <summary>
        /// This is synchronous and returns a bool, unlike the asynchronous DeleteRoomAsync.
        /// </summary>
        bool RemoveRoomFromStorage(string id);

        List<string> GetRoomsIcons();

        bool SaveRoomsOrder(List<Models.Settings.RoomsDraggableModel> roomList);

        /// <summary>
        /// Rooms are reordered with RoomsDraggableModel entries, while the devices of a room are
        /// given only by their ids.
        /// </summary>
        bool SaveDevicesOrderInRoom(string roomId, List<string> deviceIds);
    }
}
