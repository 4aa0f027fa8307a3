/*
 * Lets the user tick devices of the current room, pick a target room on SelectRoomPage and move
 * the ticked devices there. The device list is loaded once, in the constructor. Setting
 * SelectedRoomId starts an asynchronous lookup of that room, which then updates SaveEnabled. Save
 * needs both a found room and at least one ticked device. Moving sends one entry per endpoint of
 * each ticked device to the target room.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using ZenriDex.Data.Device;
using ZenriDex.Data.Rooms;
using ZenriDex.Models;
using ZenriDex.Views.Rooms;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Rooms
{
    // Moves the chosen devices of the current room into the room picked on SelectRoomPage.
    public class MoveDeviceToAnotherRoomPageViewModel : ViewModelBase
    {
        private readonly string _currentRoomId;
        private readonly IRoomsService _roomsService = DependencyService.Get<IRoomsService>();
        private string _selectedRoomId;
        private RoomsModel _selectedRoom;
        private List<RoomDeviceItem> _devices;
        private bool _saveEnabled;

        public MoveDeviceToAnotherRoomPageViewModel(string currentRoomId)
        {
            _currentRoomId = currentRoomId;
            // SelectRoomPage gets the current room's id and the room chosen so far.
            SelectRoomCommand = new Command(() => Helper.Helper.NavigatePage(new SelectRoomPage(null, _currentRoomId, SelectedRoomId)));
            SelectedDeviceCommand = new Command<RoomDeviceItem>(d => { d.Toggle(!d.Selected); UpdateSaveEnabled(); });
            MoveCommand = new Command(OnMove);
            Devices = _roomsService.GetDevicesInRoom(currentRoomId).Select(d => new RoomDeviceItem(d)).ToList();
        }

        public ICommand SelectRoomCommand { get; }
        public ICommand SelectedDeviceCommand { get; }
        public ICommand MoveCommand { get; }

        public string SelectedRoomId
        {
            get => _selectedRoomId;
            set
            {
                SetProperty(ref _selectedRoomId, value);
                // The lookup is not awaited, so SelectedRoom and SaveEnabled change a little after
                // SelectedRoomId does.
                SetSelectedRoomAsync();
            }
        }

        public RoomsModel SelectedRoom
        {
            get => _selectedRoom;
            // IsRoomSelected is computed from SelectedRoom, so its change is raised here by hand.
            set { SetProperty(ref _selectedRoom, value); OnPropertyChanged(nameof(IsRoomSelected)); }
        }

        public bool IsRoomSelected => SelectedRoom != null;

        public List<RoomDeviceItem> Devices
        {
            get => _devices;
            set => SetProperty(ref _devices, value);
        }

        public bool SaveEnabled
        {
            get => _saveEnabled;
            set => SetProperty(ref _saveEnabled, value);
        }

        private async void SetSelectedRoomAsync()
        {
            var rooms = await _roomsService.GetRoomsAsync(false);
            // SelectedRoom becomes null when the room list is null or holds no room with that id,
            // which keeps Save disabled.
            SelectedRoom = rooms?.FirstOrDefault(r => r.Id == SelectedRoomId);
            UpdateSaveEnabled();
        }

        /// <summary>
        /// Both conditions are checked on every tap and every room lookup, so Save turns off again
        /// when the last tick is removed.
        /// </summary>
        private void UpdateSaveEnabled() => SaveEnabled = IsRoomSelected && Devices.Any(d => d.Selected);

        private async void OnMove()
        {
            var deviceService = DependencyService.Get<IDeviceService>();
            // Devices the device service does not return are skipped, and each known one yields
            // one entry per endpoint.
            var roomsDevices = Devices.Where(d => d.Selected).Select(d => deviceService.GetDevice(d.deviceId)).Where(d => d != null)
                .SelectMany(d => d.endpoints.Select(ep => new RoomsDevices { DeviceId = d.id, EndpointId = ep.endpoint })).ToList();
            DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
            var isSuccessful = await _roomsService.AddNewDevicesInRoomAsync(SelectedRoomId, roomsDevices);
            HideIndicator();
            // On failure the page stays open with the room and the ticks kept.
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
