/*
 * Drives a page that lists the user's rooms so one can be picked, either to move a device into it
 * or to hand the choice back to a parent page. Each time the page becomes active, RefreshUI
 * reconciles the shared RoomsList with the rooms from the rooms service. It then preselects either
 * the room holding the device's first endpoint or a given room id. After that, subscriptions to
 * room created, edited and deleted messages patch the list in place, and going inactive removes
 * them. OnSelectRoom keeps a single selection, and OnSave acts on the selected entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenriDex.Data.Device;
using ZenriDex.Data.Gateway;
using ZenriDex.Data.Rooms;
using ZenriDex.Helper;
using ZenriDex.Helper.Extensions;
using ZenriDex.Models;
using ZenriDex.Models.Gateway;
using ZenriDex.Models.Responses;
using ZenriDex.Models.Settings;
using ZenriDex.PlatformInterfaces;
using ZenriDex.Views.Rooms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ZenriDex.ViewModels.Rooms
{
    public class SelectRoomPageViewModel : ViewModelBase, AddRoomParentPageViewModel
    {
        IRoomsService _roomsService;
        IDeviceService _deviceService;
        IGatewayService _gatewayService;
        ILogger _logger;
        /// <summary>
        /// Device being placed. When null or empty, the page only picks a room for a parent page;
        /// this drives both IsSelectionEnabled and the branch OnSave takes.
        /// </summary>
        string _deviceId;
        /// <summary>
        /// Room to preselect after each refresh; null means none.
        /// </summary>
        private string _selectedRoomId;
        /// <summary>
        /// Room the device is already in; RefreshUI removes it from the list so it cannot be
        /// picked.
        /// </summary>
        private string _currentRoomId;
        private bool _isRoomsListEmpty;

        /// <summary>
        /// Created up front so the message handlers and RefreshUI can work on it before any refresh
        /// has run.
        /// </summary>
        private AsyncSortedObservableCollection<RoomsDraggableModel> _roomsList = new AsyncSortedObservableCollection<RoomsDraggableModel>();

        private List<RoomsModel> _selectedRooms;
        private bool _isGatewayReachable;
        private bool _isSaveEnabled;

        public ICommand AddCustomRoomCommand { get; set; }
        public ICommand SelectRoomCommand { get; set; }
        public ICommand SaveCommand { get; set; }

        /// <summary>
        /// Treats an empty id like null, while OnSave only checks for null.
        /// </summary>
        public bool IsSelectionEnabled { get { return !string.IsNullOrEmpty(_deviceId); } }

        public bool IsRoomsListEmpty
        {
            get { return _isRoomsListEmpty; }
            set
            {
                SetProperty(ref _isRoomsListEmpty, value);
            }
        }
        public AsyncSortedObservableCollection<RoomsDraggableModel> RoomsList
        {
            get => _roomsList;
            set
            {
                SetProperty(ref _roomsList, value);
            }
        }
        public List<RoomsModel> SelectedRooms
        {
            get { return _selectedRooms; }
            set
            {
                SetProperty(ref _selectedRooms, value);
            }
        }
        public bool IsGatewayReachable
        {
            get { return _isGatewayReachable; }
            set
            {
                SetProperty(ref _isGatewayReachable, value);
            }
        }

        public string SelectedRoomId { get => _selectedRoomId; set => SetProperty(ref _selectedRoomId, value); }
        public bool IsSaveEnabled { get => _isSaveEnabled; set => SetProperty(ref _isSaveEnabled, value); }

        public SelectRoomPageViewModel(string deviceId, string currentRoomId, string selectedRoomId = null)
        {
            _deviceId = deviceId;
            _currentRoomId = currentRoomId;
            _selectedRoomId = selectedRoomId;
            AddCustomRoomCommand = new Xamarin.Forms.Command(OnAddNewRooms);
            SelectRoomCommand = new Xamarin.Forms.Command<RoomsDraggableModel>(OnSelectRoom);
            SaveCommand = new Xamarin.Forms.Command(OnSave);
            _deviceService = DependencyService.Get<IDeviceService>();
            _roomsService = DependencyService.Get<IRoomsService>();
            _gatewayService = DependencyService.Get<IGatewayService>();
            _logger = DependencyService.Get<ILogManager>().GetLog();
        }

        /// <summary>
        /// With a device, moves every endpoint of that device into the selected room; on success it
        /// closes this page and shows a toast naming the device and room. Nothing happens if no
        /// room is selected. Without a device, it pops back to the parent page and hands over the
        /// selected room id. Exceptions are logged, not rethrown.
        /// </summary>
        private async void OnSave(object a)
        {
            try
            {
                if (_deviceId != null)
                {
                    if (RoomsList.Any(s => s.Selected))
                    {
                        List<RoomsDevices> roomsDevices = new List<RoomsDevices>();
                        var selectedRoom = RoomsList.FirstOrDefault(room => room.Selected);
                        DeviceReportDatum deviceReportDatum = _deviceService.GetDevice(_deviceId);

                        // Example: a device with endpoints 1 and 2 yields two RoomsDevices entries
                        // that share the device id.
                        roomsDevices = deviceReportDatum.endpoints.Select(s => new RoomsDevices
                        {
                            DeviceId = deviceReportDatum.id,
                            EndpointId = s.endpoint
                        }).ToList();

                        var isSuccessful = await _roomsService.AddNewDevicesInRoomAsync(selectedRoom.Id,
                                                                            roomsDevices);
                        if (isSuccessful)
                        {
                            Helper.Helper.PopCurrentPage();
                            // Keys match the placeholders in the localized message: {0} becomes
                            // the device name and {1} the room name.
                            var dict = new Dictionary<string, string> { { "{0}", deviceReportDatum.name }, { "{1}", selectedRoom.Name } };
                            Helper.Helper.ShowFormattedToast(Helper.Helper.GetLocalizedString("device_details_device_added_in_the_room"), dict);
                        }
                        else
                        {
                            Helper.Helper.ShowToast("add_device_to_room_failed_message");
                        }
                    }
                }
                else
                {
                    if (Helper.Helper.PopToPage(typeof(SelectRoomParentPage)) is SelectRoomParentPage selectRoomParentPage)
                    {
                        selectRoomParentPage.SelectedRoomId = RoomsList.FirstOrDefault(room => room.Selected).Id;
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error($"Exception in SelectRoomPageViewModel.OnSave: {e}", LogsToWrite.ViewmodeLogs);
            }
        }

        /// <summary>
        /// Clears every entry's Selected flag before setting one, so at most one room is selected.
        /// Passing null only clears the selection and leaves IsSaveEnabled as it was.
        /// </summary>
        private void OnSelectRoom(RoomsDraggableModel roomsModel)
        {
            RoomsList?.ForEach(f => f.Selected = false);

            if (roomsModel != null)
            {
                roomsModel.Selected = true;
                IsSaveEnabled = true;
            }
        }

        private void OnAddNewRooms(object a)
        {
            Helper.Helper.NavigatePage(new CreateRoomPage(_deviceId));
        }

        /// <summary>
        /// Removes the two room subscriptions added in OnViewModelActiveAsync, so an inactive page
        /// does not react to them.
        /// </summary>
        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);

            MessagingCenter.Unsubscribe<object, RoomsModel>(this, "ROOM_CREATED_OR_EDITED");
            MessagingCenter.Unsubscribe<object, string>(this, "ROOM_DELETED");
        }

        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            // RefreshUI is not awaited: it runs until its first await, and the subscriptions below
            // are registered while the room fetch continues.
            RefreshUI();

            MessagingCenter.Subscribe<object, RoomsModel>(this, "ROOM_CREATED_OR_EDITED", OnRoomsCreatedOrEdited);
            MessagingCenter.Subscribe<object, string>(this, "ROOM_DELETED", OnRoomsDeleted);
        }

        /// <summary>
        /// Removes the deleted room by id inside an update batch. Unknown ids are ignored, and
        /// EndUpdate runs in finally even on error.
        /// </summary>
        private void OnRoomsDeleted(object arg1, string roomId)
        {
            try
            {
                RoomsList.BeginUpdate();
                var roomsModel = RoomsList.FirstOrDefault(room => string.Equals(room.Id, roomId));
                if (roomsModel != null)
                {
                    RoomsList.RemoveBatch(roomsModel);
                }
            }
            catch (Exception e)
            {
                _logger.Error($"Exception in ManageRoomsPageViewModel.OnRoomsDeleted: {e}", LogsToWrite.ServicesLogs);
            }
            finally
            {
                RoomsList.EndUpdate();
            }
        }

        /// <summary>
        /// An entry with the same id gets its name and icon updated; otherwise a new, unselected
        /// entry is inserted. The list is not sorted again here.
        /// </summary>
        private void OnRoomsCreatedOrEdited(object arg1, RoomsModel roomsModel)
        {
            try
            {
                RoomsList.BeginUpdate();
                var draggableModel = RoomsList.FirstOrDefault(room => string.Equals(room.Id, roomsModel.Id));
                if (draggableModel != null)
                {
                    draggableModel.Name = roomsModel.Name;
                    draggableModel.Icon = roomsModel.Icon;
                }
                else
                {
                    RoomsDraggableModel room = new RoomsDraggableModel { Id = roomsModel.Id, Name = roomsModel.Name, Icon = roomsModel.Icon };
                    RoomsList.InsertBatch(room);
                }
            }
            catch (Exception e)
            {
                _logger.Error($"Exception in ManageRoomsPageViewModel.OnRoomsCreatedOrEdited: {e}", LogsToWrite.ServicesLogs);
            }
            finally
            {
                RoomsList.EndUpdate();
            }
        }

        /// <summary>
        /// Reconciles RoomsList with the fetched rooms instead of replacing it, so existing entry
        /// objects are kept. Ids in the list but not fetched are removed, fetched ids not in the
        /// list are added, and shared ids get their name and icon copied. Example: list {A, B} and
        /// fetched {B, C} removes A, updates B and adds C.
        /// </summary>
        async Task RefreshUI()
        {
            try
            {
                GatewayModel gatewayModel = _gatewayService.GetSelectedGateway();
                // Returning here still runs the finally block but skips the preselection at the
                // end of the method.
                if (gatewayModel == null)
                {
                    return;
                }
                // Any status other than the exact string unreachable counts as reachable,
                // including null.
                IsGatewayReachable = gatewayModel.status != "unreachable";

                List<RoomsModel> rooms = await _roomsService.GetRoomsAsync(false);
                if (rooms != null)
                {
                    rooms = rooms.OrderBy(o => o.Name).ToList();
                    //collecting id's for rooms which are deleted while syncying
                    List<string> roomsToBeDeleted = new List<string>();
                    // Both difference lists are built before any change, so no loop here edits the
                    // collection it is iterating.
                    foreach (var room in RoomsList)
                    {
                        if (!rooms.Any(f => string.Equals(f.Id, room.Id)))
                        {
                            roomsToBeDeleted.Add(room.Id);
                        }
                    }
                    //collecting new rooms for adding into RoomsList
                    List<RoomsModel> roomsToAdded = new List<RoomsModel>();
                    foreach (var room in rooms)
                    {
                        if (!RoomsList.Any(item => string.Equals(item.Id, room.Id)))
                        {
                            roomsToAdded.Add(room);
                        }
                    }
                    //updating
                    RoomsList.BeginUpdate();

                    foreach (var item in rooms)
                    {
                        var draggableModel = RoomsList.FirstOrDefault(room => string.Equals(room.Id, item.Id));
                        if (draggableModel != null)
                        {
                            draggableModel.Name = item.Name;
                            draggableModel.Icon = item.Icon;

                            // May select this entry, which also clears the selection on every
                            // other entry.
                            SelectRoomIfContainsDevice(draggableModel);
                        }
                    }

                    //deleting removed rooms
                    foreach (var roomId in roomsToBeDeleted)
                    {
                        var roomToBeDeleted = RoomsList.FirstOrDefault(room => string.Equals(room.Id, roomId));
                        if (roomToBeDeleted != null)
                            RoomsList.RemoveBatch(roomToBeDeleted);
                    }
                    //adding new created rooms
                    foreach (var room in roomsToAdded)
                    {
                        RoomsDraggableModel roomVm = new RoomsDraggableModel
                        {
                            Id = room.Id,
                            Name = room.Name,
                            Icon = room.Icon
                        };
                        SelectRoomIfContainsDevice(roomVm);
                        RoomsList.InsertBatch(roomVm);
                    }

                    // Done after the additions, so the device's current room is left out even when
                    // it was just added.
                    if (!string.IsNullOrEmpty(_currentRoomId))
                    {
                        var currentRoom = RoomsList.FirstOrDefault(room => string.Equals(room.Id, _currentRoomId));
                        if (currentRoom != null)
                            RoomsList.RemoveBatch(currentRoom);
                    }
                    // Orders the entries by Name using the nested comparer.
                    RoomsList.Sort(new StringComparer());
                }
            }
            catch (Exception e)
            {
                _logger.Error($"Exception in ManageRoomsPageViewModel.ShowAppropriateMessage: {e}", LogsToWrite.ServicesLogs);
            }
            finally
            {
                // Null-conditional because this block also runs after an exception. Separators are
                // reset only once the batch is closed.
                RoomsList?.EndUpdate();
                ResetSeparators();
            }

            // Runs after the device-based selection, so an explicit room id overrides it. If the
            // id is not in the list, OnSelectRoom receives null and clears the selection.
            if (_selectedRoomId != null)
            {
                OnSelectRoom(RoomsList.FirstOrDefault(roomsDraggableModel =>
                                                          string.Equals(roomsDraggableModel.Id, _selectedRoomId)));
            }
        }
        /// <summary>
        /// Selects the entry only when the device's first endpoint reports this room id; other
        /// endpoints are not checked. The device is fetched from the device service on each call.
        /// Returns whether the entry was selected.
        /// </summary>
        bool SelectRoomIfContainsDevice(RoomsDraggableModel roomsModel)
        {
            if (!string.IsNullOrEmpty(_deviceId))
            {
                DeviceReportDatum deviceReportDatum = _deviceService.GetDevice(_deviceId);
                if (deviceReportDatum != null)
                {
                    var endpoints = deviceReportDatum.endpoints.FirstOrDefault();
                    if (endpoints != null && string.Equals(roomsModel.Id, endpoints.room_id))
                    {
                        OnSelectRoom(roomsModel);
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Shows a separator under every entry except the last; an empty list is left unchanged.
        /// </summary>
        public void ResetSeparators()
        {
            if (RoomsList?.Count > 0)
            {
                RoomsList.ForEach(item => item.SeparatorVisible = true);
                RoomsList.Last().SeparatorVisible = false;
            }
        }

        public class StringComparer : IComparer<RoomsDraggableModel>
        {
            /// <summary>
            /// Uses string.Compare, which is culture-sensitive and orders null names before
            /// non-null ones.
            /// </summary>
            public int Compare(RoomsDraggableModel x, RoomsDraggableModel y)
            {
                return string.Compare(x.Name, y.Name);
            }
        }
    }

}
