using System.Collections.Generic;
using ZenriDex.Models.Responses;
using ZenriDex.ViewModels.Group;

namespace ZenriDex.ViewModels.Rooms
{
    // A device row of the move-device pages; tapping it toggles Selected.
    public class RoomDeviceItem : DevicesWithEp
    {
        public RoomDeviceItem(DeviceReportDatum device)
        {
            deviceId = device.id;
            deviceName = device.name;
            deviceIcon = Helper.Helper.GetImage(true, device, false)[0];
            Toggle(false);
        }

        public string DeviceName => deviceName;

        public void Toggle(bool selected)
        {
            Selected = selected;
            SelectedColor = Helper.Helper.GetActiveColor(selected).ToHex();
        }
    }

    // The devices of one room, under the room's name.
    public class RoomDevicesGroup : List<RoomDeviceItem>
    {
        public RoomDevicesGroup(string roomName, IEnumerable<RoomDeviceItem> devices) : base(devices)
        {
            RoomName = roomName;
        }

        public string RoomName { get; }
    }
}
