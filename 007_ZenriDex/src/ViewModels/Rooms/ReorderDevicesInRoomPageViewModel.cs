/*
 * Keeps an ordered list of the devices in one room, lets the user reorder it by drag and drop, and
 * lets them remove a device after a confirmation dialog. Each time the page becomes active, the
 * list is rebuilt from the room service, but only while the selected gateway is reachable. The
 * rebuild merges the reported devices into the current list so that the existing order survives.
 * The drag commands share the per-item flags and the recorded start index. A drop moves the item
 * within a copied collection, swaps that copy in and saves the new id order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenriDex.Controls.UserDialogsControl;
using ZenriDex.Data.Device;
using ZenriDex.Data.Rooms;
using ZenriDex.Helper;
using Logger = ZenriDex.Helper.Helper;
using ZenriDex.Models;
using ZenriDex.Models.Device;
using ZenriDex.Models.Gateway;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ZenriDex.ViewModels.Rooms
{
    public class ReorderDevicesInRoomPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Room whose devices are shown; passed to every room service call.
        /// </summary>
        string _roomId;
        private IRoomsService _roomsService;
        private IDeviceService _deviceService;

        private bool _noDevicesInRoom;

        /// <summary>
        /// Read from the app state on every access, so it tracks gateway changes; null when there
        /// is no state.
        /// </summary>
        public GatewayModel SelectedGateway => ((App)Application.Current).State?.SelectedGateway;

        private AsyncSortedObservableCollection<DeviceListItem> _listOfDevicesInRoom;

        private bool isActivityIndicatorRunning;
        /// <summary>
        /// Position of the dragged item when the drag began, or -1 while no drag is active; the
        /// drag-over handler compares against it to tell upward from downward moves.
        /// </summary>
        private int IndexOfItemBeingDragged = -1;

        public bool NoDevicesInRoom
        {
            get => _noDevicesInRoom;
            set => SetProperty(ref _noDevicesInRoom, value);
        }

        public ICommand ItemDragged { get; }
        public ICommand ItemDraggedOver { get; }
        public ICommand ItemDragLeave { get; }
        public ICommand ItemDropped { get; }
        public ICommand RemoveDeviceFromRoomCommand { get; }
        public ICommand SaveCommand { get; }
        public ICommand DragEndedCommand { get; }

        public string RoomName { get; }

        public AsyncSortedObservableCollection<DeviceListItem> ListOfDevicesInRoom
        {
            get => _listOfDevicesInRoom;
            set => SetProperty(ref _listOfDevicesInRoom, value);
        }

        public bool IsActivityIndicatorRunning
        {
            get => isActivityIndicatorRunning;
            set => SetProperty(ref isActivityIndicatorRunning, value);
        }

        public ReorderDevicesInRoomPageViewModel(string roomId, string roomName)
        {
            _roomId = roomId;
            RoomName = roomName;
            _roomsService = DependencyService.Get<IRoomsService>();
            _deviceService = DependencyService.Get<IDeviceService>();
            // Starts empty, so the first refresh turns the activity indicator on.
            ListOfDevicesInRoom = new AsyncSortedObservableCollection<DeviceListItem>();
            ItemDragged = new Command<DeviceListItem>(OnItemDragged);
            ItemDraggedOver = new Command<DeviceListItem>(OnItemDraggedOver);
            ItemDragLeave = new Command<DeviceListItem>(OnItemDragLeave);
            ItemDropped = new Command<DeviceListItem>((i) => OnItemDropped(i));
            DragEndedCommand = new Command(OnDragEnded);
            RemoveDeviceFromRoomCommand = new Command<DeviceListItem>(RemoveDeviceFromList);
            SaveCommand = new Command(SaveDeviceOrder);
        }

        public override async void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            // Refreshes the list each time the page becomes active, not only on first display.
            await ShowAppropriateMessage().ConfigureAwait(false);
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
        }

        private void SaveDeviceOrder(object a)
        {
            try
            {
                IsActivityIndicatorRunning = true;
                // Ids are taken in the list's current order, which is the order being saved; a
                // null list sends an empty list.
                List<string> deviceIds = ListOfDevicesInRoom?.Select(s => s.Id).ToList() ?? new List<string>();
                _roomsService.SaveDevicesOrderInRoom(_roomId, deviceIds);
            }
            catch (Exception e)
            {
                Logger.Error($"Error in SaveDeviceOrder: {e}", LogsToWrite.ViewmodeLogs, nameof(SaveDeviceOrder));
            }
            finally
            {
                IsActivityIndicatorRunning = false;
            }
        }

        private async void RemoveDeviceFromList(DeviceListItem deviceToRemove)
        {
            try
            {
                // A dismissed dialog yields null, which is handled like a cancel below.
                bool? userResponse = await UserDialogsControl.DisplayAlertDialogAsync(new UserDialogAlertConfig()
                {
                    AlertType = UserDialogAlertConfig.AlertTypeConfig.Confirmation,
                    IsDestructive = true,
                    Title = Helper.Helper.GetLocalizedString("remove_device_from_room_confirmation_title"),
                    Info = Helper.Helper.GetLocalizedString("remove_device_from_room_confirmation_description"),
                    OKText = Helper.Helper.GetLocalizedString("remove"),
                    CancelText = Helper.Helper.GetLocalizedString("cancel")
                }, new System.Threading.CancellationToken());
                if (userResponse != null && userResponse.Value == true)
                {
                    IsActivityIndicatorRunning = true;
                    // Paired with EndUpdate in the finally block, so the update is closed even
                    // when an exception is thrown.
                    ListOfDevicesInRoom.BeginUpdate();
                    // The item is matched by Id rather than by reference, and the service must
                    // also know the device; if either lookup fails, nothing is removed.
                    DeviceListItem device = ListOfDevicesInRoom.FirstOrDefault((item) => { return string.Equals(item.Id, deviceToRemove.Id); });
                    DeviceReportDatum deviceFromState = _deviceService.GetDevice(deviceToRemove.Id);
                    if (device != null && deviceFromState != null)
                    {
                        // Removal is requested per endpoint: a device with three endpoints
                        // produces three RoomsDevices entries that share the same DeviceId.
                        List<RoomsDevices> roomsDevices = deviceFromState.endpoints.Select(ep => new RoomsDevices
                        {
                            DeviceId = deviceFromState.id,
                            EndpointId = ep.endpoint
                        }).ToList();
                        // Maps the placeholder tokens in the localized message to the device name
                        // and the room name.
                        Dictionary<string, string> variables = new Dictionary<string, string>
                            {
                                { "{0}", deviceFromState.name },
                                { "{1}", RoomName }
                            };
                        if (await _roomsService.RemoveDeviceFromRoomAsync(_roomId, roomsDevices))
                        {
                            Helper.Helper.ShowFormattedToast(Helper.Helper.GetLocalizedString("device_details_device_removed_from_room"), variables, 2, "ok");
                            // The item is dropped from the list only after the service reports
                            // success; otherwise the list is unchanged and a failure toast is
                            // shown.
                            ListOfDevicesInRoom.RemoveBatch(device);
                        }
                        else
                        {
                            Helper.Helper.ShowToast("remove_device_from_room_failed_message");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error($"Error in RemoveDeviceFromList: {e}", LogsToWrite.ViewmodeLogs, nameof(RemoveDeviceFromList));
            }
            finally
            {
                ListOfDevicesInRoom?.EndUpdate();
                // A null list gives null > 0, which is false, so NoDevicesInRoom becomes true.
                NoDevicesInRoom = !(ListOfDevicesInRoom?.Count > 0);
                IsActivityIndicatorRunning = false;
            }
        }

        /// <summary>
        /// Returns true when the gateway cannot be used: a null gateway, or one whose status is
        /// exactly "unreachable". A gateway with status "online" returns false.
        /// </summary>
        protected bool CheckGatewayState(GatewayModel currentGateway)
        {
            if (currentGateway != null)
            {
                if (string.Equals(currentGateway.status, "unreachable"))
                {
                    return true;
                }
                return false;
            }
            else
            {
                return true;
            }
        }

        private async Task ShowAppropriateMessage()
        {
            // The indicator is turned on only when there is nothing to show yet, so refreshing a
            // populated list does not flash the spinner.
            if (ListOfDevicesInRoom == null || ListOfDevicesInRoom.Count == 0)
            {
                IsActivityIndicatorRunning = true;
            }
            // When the gateway cannot be used, the list is left as it is.
            if (!CheckGatewayState(SelectedGateway))
            {
                List<DeviceReportDatum> allDevicesInRoom = _roomsService.GetDevicesInRoom(_roomId);
                if (allDevicesInRoom != null)
                {
                    if (allDevicesInRoom.Count == 0)
                    {
                        // An empty report replaces the list with a fresh empty collection instead
                        // of merging.
                        ListOfDevicesInRoom = new AsyncSortedObservableCollection<DeviceListItem>();
                        NoDevicesInRoom = true;
                        IsActivityIndicatorRunning = false;
                    }
                    else
                    {
                        // Merges into the current list, so the order the user arranged is kept
                        // across refreshes.
                        CheckAndUpdateDeviceListChangesAsync(allDevicesInRoom, ListOfDevicesInRoom);
                        IsActivityIndicatorRunning = false;
                        NoDevicesInRoom = !ListOfDevicesInRoom.Any();
                    }
                }
                else
                {
                    NoDevicesInRoom = true;
                    if (allDevicesInRoom != null || ListOfDevicesInRoom == null)
                    {
                        ListOfDevicesInRoom = null;
                        NoDevicesInRoom = true;
                    }
                }
            }
            IsActivityIndicatorRunning = false;
        }

        /// <summary>
        /// Overwrites the item's visible fields from the reported device. The image depends on the
        /// item's existing IsActive value, and only the first returned image source is used.
        /// </summary>
        private void UpdateDeviceListItem(DeviceListItem deviceListItem, DeviceReportDatum deviceFromState)
        {
            deviceListItem.Id = deviceFromState.id;
            deviceListItem.Name = deviceFromState.name;
            deviceListItem.Status = deviceFromState.status;
            deviceListItem.DalrofenId = deviceFromState.dalrofenId;
            var imageSources = Helper.Helper.GetImage(deviceListItem.IsActive, deviceFromState, false);
            deviceListItem.DeviceImageSource = imageSources[0];
        }

        /// <summary>
        /// Works on a copy of the current list. It removes items the report no longer contains and
        /// updates matching items in place by Id. New devices are appended at the end, and the copy
        /// then replaces the bound list. Example: the current list [A,B,C] and the report {C,A,D}
        /// give [A,C,D]. B is removed, A and C keep their relative order, and D goes last.
        /// </summary>
        private void CheckAndUpdateDeviceListChangesAsync(IReadOnlyCollection<DeviceReportDatum> devicesWithRoomAssinged, AsyncSortedObservableCollection<DeviceListItem> currentDevicesInRoom)
        {
            try
            {
                // With no current list, every reported device goes through the add path.
                if (currentDevicesInRoom == null)
                {
                    currentDevicesInRoom = new AsyncSortedObservableCollection<DeviceListItem>();
                }
                DeviceListItem deviceToUpdate;
                IList<DeviceReportDatum> devicesToAdd = new List<DeviceReportDatum>();
                IList<DeviceListItem> devicesToRemove = new List<DeviceListItem>();
                AsyncSortedObservableCollection<DeviceListItem> devicesForListView = new AsyncSortedObservableCollection<DeviceListItem>();
                Helper.Helper.AddRange(devicesForListView, currentDevicesInRoom);

                foreach (DeviceListItem device in devicesForListView)
                {
                    // Comparison by Id; == on strings compares values, not references.
                    if (devicesWithRoomAssinged.FirstOrDefault((x) => { return x.id == device.Id; }) == null)
                    {
                        devicesToRemove.Add(device);
                    }
                }
                foreach (DeviceReportDatum deviceFromState in devicesWithRoomAssinged)
                {
                    deviceToUpdate = devicesForListView.FirstOrDefault(device => string.Equals(device.Id, deviceFromState.id));
                    if (deviceToUpdate == null)
                    {
                        // New devices are collected first and appended after the loop, so they
                        // land after all existing items.
                        devicesToAdd.Add(deviceFromState);
                    }
                    else
                    {
                        UpdateDeviceListItem(deviceToUpdate, deviceFromState);
                    }
                }
                foreach (DeviceReportDatum deviceFromState in devicesToAdd)
                {
                    deviceToUpdate = new DeviceListItem(null);
                    UpdateDeviceListItem(deviceToUpdate, deviceFromState);
                    devicesForListView.Add(deviceToUpdate);
                }
                foreach (DeviceListItem tempDeviceListItem in devicesToRemove)
                {
                    deviceToUpdate = devicesForListView.FirstOrDefault(device => string.Equals(device.Id, tempDeviceListItem.Id));
                    if (deviceToUpdate != null)
                    {
                        devicesForListView.Remove(deviceToUpdate);
                    }
                }
                ListOfDevicesInRoom = devicesForListView;
            }
            catch (Exception)
            {
                // On an exception, the bound list is not replaced and stays as it was.
                return;
            }
            finally
            {
                ListOfDevicesInRoom?.EndUpdate();
            }
        }

        /// <summary>
        /// Flags the dragged item and records its starting index. Items are matched with ==, so the
        /// argument must be one of the list's own items for the flags to be set.
        /// </summary>
        private void OnItemDragged(DeviceListItem item)
        {
            Helper.Helper.Log("OnItemDragged: " + item?.Name);
            DeviceListItem itemBeingDragged = null;
            ListOfDevicesInRoom.ForEach(i =>
            {
                if (item == i)
                {
                    i.IsBeingDragged = true;
                    itemBeingDragged = i;
                }
            });



            if (itemBeingDragged != null)
            {
                IndexOfItemBeingDragged = ListOfDevicesInRoom.IndexOf(itemBeingDragged);
            }
        }

        private void OnItemDraggedOver(DeviceListItem item)
        {
            // Drag-over fires repeatedly while hovering; an item that is already marked is skipped
            // so the flags are not recomputed.
            if (item == null || item.IsBeingDraggedOver || item.IsBeingDraggedUp)
            {
                return;
            }

            Helper.Helper.Log("OnItemDraggedOver: " + item?.Name);
            DeviceListItem itemBeingDragged = ListOfDevicesInRoom.FirstOrDefault(i => i.IsBeingDragged);
            if (itemBeingDragged != null)
            {
                // Disables the dragged item while it is being moved.
                itemBeingDragged.IsDisabled = true;

                ListOfDevicesInRoom.ForEach(i =>
                {
                    // Only the hovered item gets the over flag, and the dragged item never does;
                    // every other item's over flag is cleared.
                    i.IsBeingDraggedOver = item == i && item != itemBeingDragged;
                });

                if (item.IsBeingDraggedOver)
                {
                    // An upward move swaps the over flag for the up flag. For example, an item
                    // dragged from index 4 over the item at index 1 gives 4 > 1, so the hovered
                    // item gets IsBeingDraggedUp.
                    if (IndexOfItemBeingDragged > ListOfDevicesInRoom.IndexOf(item))
                    {
                        item.IsBeingDraggedUp = true;
                        item.IsBeingDraggedOver = false;
                    }
                }
            }
        }

        /// <summary>
        /// Clears the drag state when a drag ends without a drop having cleared it, for example
        /// when the item is released outside any target. A successful drop has already reset the
        /// flags, so nothing happens in that case.
        /// </summary>
        private void OnDragEnded()
        {
            if (ListOfDevicesInRoom.Any(i => i.IsBeingDragged))
            {
                System.Console.WriteLine("----- Still Dragging! -----");
                DeviceListItem itemBeingDragged = ListOfDevicesInRoom.First(i => i.IsBeingDragged);

                if (itemBeingDragged != null)
                {
                    itemBeingDragged.IsBeingDragged = false;
                    itemBeingDragged.IsDisabled = false;
                    IndexOfItemBeingDragged = -1;
                }
            }
        }

        /// <summary>
        /// Clears both hover flags, so the item can be marked again by a later drag-over.
        /// </summary>
        public void OnItemDragLeave(DeviceListItem item)
        {
            if (item == null)
                return;

            Helper.Helper.Log("OnItemDragLeave: " + item?.Name);
            item.IsBeingDraggedOver = false;
            item.IsBeingDraggedUp = false;
        }

        /// <summary>
        /// Moves the dragged item to the drop target's index in a copy of the list, resets the drag
        /// flags, replaces the bound list and saves the new order.
        /// </summary>
        private void OnItemDropped(DeviceListItem item)
        {
            AsyncSortedObservableCollection<DeviceListItem> newSortedCollection =
            new AsyncSortedObservableCollection<DeviceListItem>();

            var temp = ListOfDevicesInRoom.ToList();
            // The copy holds the same items in the same order, so indexes taken from the bound
            // list are valid in the copy.
            Helper.Helper.AddRange(newSortedCollection, temp);

            DeviceListItem itemToMove = ListOfDevicesInRoom.FirstOrDefault(i => i.IsBeingDragged);
            var sourceIndex = ListOfDevicesInRoom.IndexOf(itemToMove);
            DeviceListItem itemToInsertBefore = item;

            // With no dragged item, no target, or a drop onto itself, the order does not change.
            // The flags are still reset so no item stays disabled or highlighted, and nothing is
            // saved.
            if (itemToMove == null || itemToInsertBefore == null || itemToMove == itemToInsertBefore)
            {
                if (itemToMove != null)
                {
                    itemToMove.IsBeingDragged = false;
                    itemToMove.IsDisabled = false;
                    IndexOfItemBeingDragged = -1;
                }
                if (itemToInsertBefore != null)
                {
                    itemToInsertBefore.IsBeingDraggedOver = false;
                    itemToInsertBefore.IsBeingDraggedUp = false;
                }
                return;
            }
            DeviceListItem source = newSortedCollection.First(g => g == itemToMove);
            DeviceListItem destination = newSortedCollection.First(g => g == itemToInsertBefore);
            var insertAtIndex = newSortedCollection.IndexOf(destination);

            // The item moves from its old index to the target's index. For example, dropping the
            // item at index 3 onto the item at index 1 calls Move(3, 1).
            newSortedCollection.Move(sourceIndex, insertAtIndex);

            itemToMove.IsBeingDragged = false;
            itemToMove.IsDisabled = false;
            itemToInsertBefore.IsBeingDraggedOver = false;
            itemToInsertBefore.IsBeingDraggedUp = false;

            IndexOfItemBeingDragged = -1;

            // Assigning a new collection raises a property change, so the view rebinds to the
            // reordered list.
            ListOfDevicesInRoom = newSortedCollection;
            Helper.Helper.Log($"OnItemDropped: [{itemToMove?.Name}] => [{itemToInsertBefore?.Name}], target index = [{insertAtIndex}]");
            // The order is saved after every successful drop.
            SaveDeviceOrder(null);
        }
    }
}
