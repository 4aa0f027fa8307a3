/*
 * Shows the devices of every other room, grouped under each room's name, and adds the ones the
 * user ticks to the room whose id the page was built with. The groups are rebuilt each time the
 * page becomes active, which also turns SaveEnabled off. Each tap toggles one item and recomputes
 * SaveEnabled over all groups. Saving turns each selected device into one entry per endpoint and
 * sends them all in a single call. It then closes the page, or shows a toast.
 */
using System.Linq;
using System.Collections.Generic;
using System.Windows.Input;
using ZenriDex.Data.Device;
using ZenriDex.Data.Rooms;
using ZenriDex.Models;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Rooms
{
    // Lists the devices of the other rooms, grouped by room; saving moves the chosen ones into this room.
    public class MoveDeviceFromAnotherRoomPageViewModel : ViewModelBase
    {
        private readonly string _roomId;
        private readonly IRoomsService _roomsService = DependencyService.Get<IRoomsService>();
        private List<RoomDevicesGroup> _devicesInRooms;
        private bool _saveEnabled;

        public MoveDeviceFromAnotherRoomPageViewModel(string roomId)
        {
            _roomId = roomId;
            // SaveEnabled is true while at least one item in any group is selected; it is
            // recomputed over every group on each tap rather than counted up and down.
            SelectedDeviceCommand = new Command<RoomDeviceItem>(d => { d.Toggle(!d.Selected); SaveEnabled = DevicesInRooms.Any(g => g.Any(i => i.Selected)); });
            SaveCommand = new Command(OnSave);
        }

        public ICommand SelectedDeviceCommand { get; }
        public ICommand SaveCommand { get; }

        public List<RoomDevicesGroup> DevicesInRooms
        {
            get => _devicesInRooms;
            set => SetProperty(ref _devicesInRooms, value);
        }

        public bool SaveEnabled
        {
            get => _saveEnabled;
            set => SetProperty(ref _saveEnabled, value);
        }

        public override async void OnViewModelActiveAsync(Page sender, System.EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            // A null room list is treated as empty, so DevicesInRooms becomes an empty list rather
            // than null.
            var rooms = await _roomsService.GetRoomsAsync(false) ?? new List<RoomsModel>();
            DevicesInRooms = rooms.Where(r => r.Id != _roomId)
                .Select(r => new RoomDevicesGroup(r.Name, _roomsService.GetDevicesInRoom(r.Id).Select(d => new RoomDeviceItem(d))))
                .Where(g => g.Count > 0).ToList();
            SaveEnabled = false;
        }

        private async void OnSave()
        {
            var deviceService = DependencyService.Get<IDeviceService>();
            // Devices the device service does not return are skipped. Each known device yields one
            // entry per endpoint, so a device with two endpoints adds two entries.
            var roomsDevices = DevicesInRooms.SelectMany(g => g).Where(d => d.Selected).Select(d => deviceService.GetDevice(d.deviceId)).Where(d => d != null)
                .SelectMany(d => d.endpoints.Select(ep => new RoomsDevices { DeviceId = d.id, EndpointId = ep.endpoint })).ToList();
            DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
            var isSuccessful = await _roomsService.AddNewDevicesInRoomAsync(_roomId, roomsDevices);
            HideIndicator();
            // On failure the page stays open with the ticks kept, so the user can save again.
            if (isSuccessful)
            {
                Helper.Helper.PopCurrentPage();
            }
            else
            {
                Helper.Helper.ShowToast("add_device_to_room_failed_message");
            }
        }
    }
}
