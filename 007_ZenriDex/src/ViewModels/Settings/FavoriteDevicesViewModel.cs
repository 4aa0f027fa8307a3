/*
 * Backs a favourites settings screen with two lists of device and endpoint items: favourites in
 * the user's order, and the rest sorted by name. On activation, ShowAppropriateMessage reads the
 * selected gateway's device states, CheckAndUpdateDeviceListChangesAsync merges them into the
 * items already shown, and SetFavouritesList splits the merged set using the favourites stored for
 * that gateway. The add and remove commands move one item between the lists. The drag handlers
 * track the dragged item through IsBeingDragged and IndexOfItemBeingDragged until a drop reorders
 * the favourites. Each change ends in SaveFavouriteDevices, which stores the favourites in their
 * current order for the selected gateway.
 */
using ZenriDex.Data.Configuration;
using ZenriDex.Data.Device;
using ZenriDex.Data.Gateway;
using ZenriDex.Data.MetaTables;
using ZenriDex.Helper;
using ZenriDex.Models;
using ZenriDex.Models.Device;
using ZenriDex.Models.Gateway;
using ZenriDex.Models.Responses;
using ZenriDex.ViewModels.Group;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ZenriDex.ViewModels.Settings
{
    public class FavoriteDevicesViewModel : ViewModelBase
    {
        /// <summary>
        /// The four services are looked up once in the constructor and shared by every method
        /// below; the gateway service supplies the selected gateway that keys both loading and
        /// saving of favourites.
        /// </summary>
        IGatewayService gatewayService;
        IDeviceService deviceService;
        IMetaTablesService metaTablesService;
        IConfigurationService configurationService;
        private bool _otherDevicesExist;

        /// <summary>
        /// Sets whether the other devices list view is visible or not
        /// </summary>
        public bool OtherDevicesExist
        {
            get { return _otherDevicesExist; }
            set { SetProperty(ref _otherDevicesExist, value); }
        }
        private bool _noFavouriteDevices;

        /// <summary>
        /// Sets whether the favourites list has no devices in the list and view should show infomational message
        /// </summary>
        public bool NoFavouriteDevices
        {
            get { return _noFavouriteDevices; }
            set { SetProperty(ref _noFavouriteDevices, value); }
        }
        private bool _noDevicesInGateway;

        /// <summary>
        /// Sets whether no other devices exist and view should show infomational message
        /// </summary>
        public bool NoDevicesInGateway
        {
            get { return _noDevicesInGateway; }
            set { SetProperty(ref _noDevicesInGateway, value); }
        }

        /// <summary>
        /// Position of the dragged item in ListOfFavouriteDevices, set when a drag starts. A value
        /// of -1 means no drag is in progress, and every path that ends a drag sets it back to -1.
        /// OnItemDraggedOver compares it with the hovered item's index to tell when the drag is
        /// moving up the list.
        /// </summary>
        private int IndexOfItemBeingDragged = -1;
        public FavoriteDevicesViewModel()
        {
            // Both lists start empty rather than null, so ShowAppropriateMessage, the commands and
            // the bound views can read Count and iterate before the first load finishes.
            ListOfFavouriteDevices = new AsyncSortedObservableCollection<DeviceListItem>();
            ListOfOtherDevices = new AsyncSortedObservableCollection<DeviceListItem>();

            ItemDragged = new Command<DeviceListItem>(OnItemDragged);
            ItemDraggedOver = new Command<DeviceListItem>(OnItemDraggedOver);
            ItemDragLeave = new Command<DeviceListItem>(OnItemDragLeave);
            ItemDropped = new Command<DeviceListItem>(i => OnItemDropped(i));
            DragEndedCommand = new Command(OnDragEnded);
            RemoveFavouriteDevice = new Command(RemoveFavouriteDeviceFromList);
            AddFavouriteDevice = new Command(AddFavouriteDeviceToList);

            gatewayService = Xamarin.Forms.DependencyService.Get<IGatewayService>();
            deviceService = Xamarin.Forms.DependencyService.Get<IDeviceService>();
            metaTablesService = Xamarin.Forms.DependencyService.Get<IMetaTablesService>();
            configurationService = Xamarin.Forms.DependencyService.Get<IConfigurationService>();
        }

		/// <summary>
		/// Save the list of FavouriteDevices
		/// </summary>
		private void SaveFavouriteDevices()
        {
            // Task needed in case this method is called from separate thread
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
				// Each favourite is stored by device ID and display name, plus the endpoint only
				// for endpoint items. SetFavouritesList later matches an entry with a null
				// Endpoint to the plain device item and an entry with an Endpoint to that one
				// endpoint item. The list is built in on-screen order, so a drop's reorder is kept
				// across loads.
				List<FavouriteDevice> favouriteDevices = new List<FavouriteDevice>();
				foreach (DeviceListItem favDevice in ListOfFavouriteDevices)
				{
					deviceService.GetDevice(favDevice.Id);
					FavouriteDevice favouriteDevice = new FavouriteDevice { DeviceID = favDevice.Id, Name = favDevice.Name };
					if (favDevice.IsEndPoint)
					{
						favouriteDevice.Endpoint = favDevice.EndPoint;
					}
					// EndpointIds is always written as an empty list.
					favouriteDevice.EndpointIds = new List<string>();
					favouriteDevices.Add(favouriteDevice);
				}
				// Favourites are saved under the selected gateway's ID; with no gateway selected
				// the ID passed is null.
				configurationService.SaveFavouriteDevices(favouriteDevices, gatewayService.GetSelectedGateway()?.gatewayId);
			});
        }

        /// <summary>
        /// Removes the FavouriteDevice from the list of Favourites
        /// </summary>
        /// <param name="obj"></param>
        private async void RemoveFavouriteDeviceFromList(object obj)
        {
            // The move between lists runs on the main thread, where the lists are shown, and the save
            // runs only after it completes, so the saved list no longer contains the removed item.
            await Xamarin.Forms.Device.InvokeOnMainThreadAsync(() =>
            {
                DeviceListItem deviceToRemove = obj as DeviceListItem;
                deviceToRemove.IsFavourite = false;
                OtherDevicesExist = true; // Ensure view is visible when a device in favourites list is removed

                // Remove the device from the list of favourites
                int index = ListOfFavouriteDevices.IndexOf(ListOfFavouriteDevices.Where(d => string.Equals(d.Name, deviceToRemove.Name) && string.Equals(d.Id, deviceToRemove.Id)).FirstOrDefault());
                // The favourite is matched by name and ID rather than by reference. If nothing
                // matches, the index stays -1 and nothing is removed, but the item is still
                // inserted into the other list below.
                if (index > -1)
                {
                    ListOfFavouriteDevices.RemoveAt(index);
                }

                // Add the device to the list of other devices
                int insertValue = GetInsertValue(deviceToRemove.Name, ListOfOtherDevices);
                // GetInsertValue keeps ListOfOtherDevices in ascending name order, provided the
                // list was already in that order.
                ListOfOtherDevices.Insert(insertValue, deviceToRemove);
                NoFavouriteDevices = !ListOfFavouriteDevices.Any();
            });
            SaveFavouriteDevices(); // Save the list items to Database
        }

        /// <summary>
        /// Calculate the insertion value for a list item when inserting it into a list view
        /// </summary>
        /// <param name="name"></param>
        /// <param name="namelist"></param>
        /// <returns></returns>
        public int GetInsertValue(string name, IEnumerable<DeviceListItem> namelist)
        {
            // Scans the list in order and returns the index of the first item whose name sorts
            // after name, or the item count if none does. For example, with names a, c, d and name
            // "b": "a" sorts lower so index becomes 1, then "c" sorts higher and the loop stops,
            // returning 1. Items with an equal name are passed over, so the new item goes after
            // them. The comparison is string.CompareTo, which is culture-sensitive.
            int index = 0;
            foreach (DeviceListItem itemListItem in namelist)
            {
                if (itemListItem.Name.CompareTo(name) > 0) // Name = b, itemListItem.Name = a, b>a exit loop
                {
                    break;
                }
                ++index;
            }
            return index;
        }

        /// <summary>
        /// Adds the device to the list of favourites and removes it from the other devices list
        /// </summary>
        async void AddFavouriteDeviceToList(object obj)
        {
            await Xamarin.Forms.Device.InvokeOnMainThreadAsync(() =>
            {
                DeviceListItem deviceToAdd = obj as DeviceListItem;
                // Get the FavouriteDevice
                var temp = ListOfOtherDevices.FirstOrDefault(i => deviceToAdd.EndPoint == null ? (i.Id == deviceToAdd.Id && !i.IsEndPoint) : (i.Id == deviceToAdd.Id && i.EndPoint == deviceToAdd.EndPoint));

                // Remove the device from the list of other devices and add it to the list of favourites
                int index = ListOfOtherDevices.IndexOf(ListOfOtherDevices.Where(d => string.Equals(deviceToAdd.Name, d.Name) && string.Equals(d.Id, deviceToAdd.Id)).FirstOrDefault());
                // The item is moved only when it is found in the other list by name and ID, so a
                // repeated tap on an item already moved changes nothing. New favourites are
                // appended, so they come last in the favourites order.
                if (index > -1)
                {
                    ListOfOtherDevices.RemoveAt(index);
                    deviceToAdd.IsFavourite = true;
                    ListOfFavouriteDevices.Add(deviceToAdd);
                    NoFavouriteDevices = false;
                    OtherDevicesExist = ListOfOtherDevices.Any();
                }
            });
            SaveFavouriteDevices(); // Save the list items to Database
        }

        /// <summary>
        /// Check the Gateway state (Availablity)
        /// </summary>
        /// <param name="gateway"></param>
        /// <returns></returns>
        protected bool CheckGatewayState(GatewayModel currentGateway)
        {
            // Returns true when the gateway must be treated as unavailable: either no gateway is
            // selected, or its status is exactly "unreachable" (ordinal, case-sensitive). Any
            // other status, including null, counts as available.
            if (currentGateway != null)
            {
                if (string.Equals(currentGateway.status, "unreachable"))
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks current gateway state and either gets all devices to be listed
        /// favourites with favourites and other devices separately. A message will be shown appropriate to the
        /// situation.
        /// </summary>
        private async Task ShowAppropriateMessage()
        {
            // The spinner is started only when the other list is empty, as on a first load. On
            // later activations the existing lists stay visible while the refresh runs.
            if (ListOfOtherDevices == null || ListOfOtherDevices.Count == 0)
            {
                IsActivityIndicatorRunning = true;
            }

            var currentGateway = gatewayService.GetSelectedGateway();

            // When the gateway is missing or unreachable, nothing further happens. The lists
            // and flags keep their previous values, and only the spinner is stopped.
            if (!CheckGatewayState(currentGateway))
            {
                var devicesFromState = await deviceService.GetDevicesReadOnly();

                if (devicesFromState != null)
                {
                    // An empty state list means the gateway reports no devices. Both lists are
                    // cleared and the messages are shown.
                    if (devicesFromState.Count == 0)
                    {
	                    ListOfFavouriteDevices = new AsyncSortedObservableCollection<DeviceListItem>();
	                    ListOfOtherDevices = new AsyncSortedObservableCollection<DeviceListItem>();
	                    OtherDevicesExist = false;
	                    NoFavouriteDevices = true;
	                    IsActivityIndicatorRunning = false;
	                    NoDevicesInGateway = true;
                    }
                    else
                    {
	                    // Check for any changes.
	                    await CheckAndUpdateDeviceListChangesAsync(devicesFromState, ListOfFavouriteDevices, ListOfOtherDevices);

	                    if (ListOfOtherDevices != null || ListOfOtherDevices.Count > 0)
	                    {
		                    IsActivityIndicatorRunning = false;
		                    OtherDevicesExist = ListOfOtherDevices.Any();
	                    }

	                    // By this point SetFavouritesList, run inside the merge, has replaced both
	                    // lists, so these flags are computed from the new lists.
	                    NoFavouriteDevices = !ListOfFavouriteDevices.Any();

	                    // In this branch NoDevicesInGateway is only cleared, never set to true.
	                    if ((ListOfOtherDevices != null && ListOfOtherDevices.Any()) || (ListOfFavouriteDevices != null && ListOfFavouriteDevices.Any()))
	                    {
		                    NoDevicesInGateway = false;
	                    }
                    }
                }
                else
                {
                    // A null result from the device service is treated the same as a gateway with
                    // no devices.
                    NoDevicesInGateway = true;

                    if (devicesFromState == null && ListOfFavouriteDevices == null)
                    {
                        ListOfFavouriteDevices = null;
                        NoFavouriteDevices = true;
                    }
                }
            }
            IsActivityIndicatorRunning = false;
        }

        /// <summary>
        /// Apply Updates from a list of DeviceReportDatum to a list of Devices
        /// </summary>
        /// <param name="deviceListItems"></param>
        /// <param name="deviceFromState"></param>
        private void UpdateDeviceListItem(List<DeviceListItem> deviceListItems, DeviceReportDatum deviceFromState)
        {
            // Every item that shares the reported ID, meaning the device item and each of its
            // endpoint items, receives the same reported state.
            foreach (DeviceListItem deviceListItem in deviceListItems)
            {
                UpdateDeviceListItem(deviceListItem, deviceFromState);
            }
        }
        /// <summary>
        /// Applies updates to a Device in DeviceManager
        /// </summary>
        /// <param name="deviceListItem">Item to be updated</param>
        /// <param name="deviceFromState">Updated values</param>
        private void UpdateDeviceListItem(DeviceListItem deviceListItem, DeviceReportDatum deviceFromState)
        {
            // Endpoint items keep the names taken from the endpoint list, and only the plain
            // device item takes the reported name. Status, DalrofenId and the image always follow the
            // reported device.
            deviceListItem.Id = deviceFromState.id;
            if (!deviceListItem.IsEndPoint)
            {
                deviceListItem.Name = deviceFromState.name;
            }

            deviceListItem.Status = deviceFromState.status;
            deviceListItem.DalrofenId = deviceFromState.dalrofenId;
            // Only the first image returned by GetImage is used.
            var images = Helper.Helper.GetImage(deviceListItem.IsActive, deviceFromState);
            deviceListItem.DeviceImageSource = images[0];
        }

		/// <summary>
		/// Adds/Modifies/removes from DeviceManager if any changes where detected from the gateway
		/// </summary>
		/// <param name="devicesFromState">Newer version of Devices</param>
		private async Task CheckAndUpdateDeviceListChangesAsync(IReadOnlyCollection<DeviceReportDatum> devicesFromState, AsyncSortedObservableCollection<DeviceListItem> favList, AsyncSortedObservableCollection<DeviceListItem> otherList)
		{
			// Merges a fresh report into the items already shown. Items whose ID is absent from
			// the report are collected for deletion. Reported devices that are already present are
			// updated in place. Unseen devices get a new device item plus one item per visible
			// endpoint. The combined set is then handed to SetFavouritesList to be split again.
			// Existing item objects are reused, so their per-item flags carry over a refresh.
			IList<DeviceListItem> devicesToDeleteFromList = new List<DeviceListItem>();
			IList<DeviceReportDatum> devicesToAddToList = new List<DeviceReportDatum>();

            AsyncSortedObservableCollection<DeviceListItem> devicesFromManager = new AsyncSortedObservableCollection<DeviceListItem>();

			// The bound lists are copied, other items first, into a new collection, so neither
			// bound collection is changed until SetFavouritesList replaces them. The item objects
			// themselves are shared and are updated in place below.
			Helper.Helper.AddRange(devicesFromManager, otherList);
			Helper.Helper.AddRange(devicesFromManager, favList);

			// Find if any devices have been deleted from the latest response
			foreach (DeviceListItem device in devicesFromManager)
			{
				// Matching is by ID only, so a device and all its endpoint items count as present
				// or absent together.
				if (devicesFromState.FirstOrDefault(x => x.id == device.Id) == null)
				{
					devicesToDeleteFromList.Add(device);
				}
			}

			// Find new devices, add to a new list.
			foreach (DeviceReportDatum deviceFromState in devicesFromState)
			{
				IEnumerable<DeviceListItem> deviceOrDeviceEndpoints = null;
				if (devicesFromManager.Any(device => string.Equals(device.Id, deviceFromState.id)))
				{
					deviceOrDeviceEndpoints = devicesFromManager.Where(device => string.Equals(device.Id, deviceFromState.id));
				}

				if (deviceOrDeviceEndpoints == null)
				{
					devicesToAddToList.Add(deviceFromState);
				}
				else
				{
					UpdateDeviceListItem(deviceOrDeviceEndpoints.ToList(), deviceFromState);
				}
			}

			// Create and populate new devices
			foreach (var state in devicesToAddToList)
			{
				// A new device item is filled from the reported state. Each endpoint the device
				// service reports as visible then gets its own item, carrying the device's ID, the
				// endpoint's name and endpoint, and IsEndPoint set.
				DeviceListItem deviceListItem = new DeviceListItem(null);
				UpdateDeviceListItem(deviceListItem, state);

                devicesFromManager.Add(deviceListItem);

				IList<DevicesWithEp> visibleEndpoints = deviceService.GetVisibleEndPointDevices(state);

				if (visibleEndpoints != null && visibleEndpoints.Any())
				{
					foreach (DevicesWithEp visibleEndpoint in visibleEndpoints)
					{
						DeviceListItem endPointDeviceListItem = new DeviceListItem(null);
						endPointDeviceListItem.Id = visibleEndpoint.deviceId;
						endPointDeviceListItem.Name = visibleEndpoint.deviceName;
						endPointDeviceListItem.EndPoint = visibleEndpoint.endpoint;
						endPointDeviceListItem.IsEndPoint = true;
						var images = Helper.Helper.GetImage(endPointDeviceListItem.IsActive, state);
                        endPointDeviceListItem.DeviceImageSource = images[0];

                        devicesFromManager.Add(endPointDeviceListItem);
                    }
				}
			}

			// Remove devices that no longer exist.
			foreach (DeviceListItem deviceListItem in devicesToDeleteFromList)
			{
				// Each collected item leads to the removal of the first item with its ID. A
				// removed device's endpoint items were collected one by one, so the same number of
				// items with that ID are removed.
				DeviceListItem test = devicesFromManager.FirstOrDefault(device => string.Equals(device.Id, deviceListItem.Id));
                if (test != null)
                {
                    devicesFromManager.Remove(test);
                }
			}

            // Awaiting the split means ShowAppropriateMessage reads the replaced lists when it
            // sets the message flags.
            await SetFavouritesList(devicesFromManager);
        }

		/// <summary>
		/// Every time the page becomes active, the base handler runs first and then the lists are
		/// refreshed from the gateway.
		/// </summary>
		public async override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
		{
            base.OnViewModelActiveAsync(sender, eventArgs);

			await ShowAppropriateMessage().ConfigureAwait(false);
		}

		public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
		{
			base.OnViewModelInactiveAsync(sender, eventArgs);
		}

		// Favourite Device Drag and Drop Methods

		public ICommand ItemDragged { get; }
		public ICommand ItemDraggedOver { get; }
		public ICommand ItemDragLeave { get; }
		public ICommand ItemDropped { get; }
		public ICommand RemoveFavouriteDevice { get; }
		public ICommand AddFavouriteDevice { get; }
		/// <summary>
		/// ItemDraggedOver and ItemDropped both find the dragged item by its IsBeingDragged mark,
		/// so ItemDragged must have marked a favourite before either of them can act.
		/// </summary>
		public ICommand DragEndedCommand { get; }

		/// <summary>
		/// Specifies what to do when an item is currently dragged over the list view
		/// </summary>
		/// <param name="item"></param>
		void OnItemDragged(DeviceListItem item)
		{
			Helper.Helper.Log("OnItemDragged: " + item?.Name);
			DeviceListItem itemBeingDragged = null;
			// Set the item that is currently dragged to IsBeingDragged
			ListOfFavouriteDevices.ForEach(i =>
			{
				// Only the exact object passed in is marked. A null item, or an item that is not
				// in the favourites, marks nothing and leaves IndexOfItemBeingDragged unchanged.
				if (ReferenceEquals(item, i))
				{
					i.IsBeingDragged = true;
					itemBeingDragged = i;
				}
			});
            
            if (itemBeingDragged != null)
            {
                // The index is looked up by name and ID, which gives the first favourite with that
                // pair.
                int indexOfDraggedItemInOriginalList = ListOfFavouriteDevices.IndexOf(ListOfFavouriteDevices.Where(d => string.Equals(d.Name, itemBeingDragged.Name) && string.Equals(d.Id, itemBeingDragged.Id)).FirstOrDefault());
                // Save the index of the item being dragged for future reference.
                IndexOfItemBeingDragged = indexOfDraggedItemInOriginalList;
            }			
		}

		/// <summary>
		/// Specifies what to do when two items are dragged over each other on the list view
		/// </summary>
		/// <param name="item"></param>
		void OnItemDraggedOver(DeviceListItem item)
		{
			// An item that is already marked as hovered, in either direction, is ignored. Repeated
			// drag-over events on the same item therefore do nothing until ItemDragLeave clears
			// its marks.
			if (item == null || item.IsBeingDraggedOver || item.IsBeingDraggedUp)
				return;
			Helper.Helper.Log("OnItemDraggedOver: " + item?.Name);
			DeviceListItem itemBeingDragged = ListOfFavouriteDevices.FirstOrDefault(i => i.IsBeingDragged);
			if (itemBeingDragged != null)
			{
				itemBeingDragged.IsDisabled = true; // Needed in case there are no other favourites set
				// Set the item that the device is being dragged over to IsBeingDraggedOver
				ListOfFavouriteDevices.ForEach(i =>
				{
					i.IsBeingDraggedOver = ReferenceEquals(item, i) && !ReferenceEquals(item, itemBeingDragged);	// Indicates some updated action when dragging occurs
				});
                int indexOfDraggedOverItemInOriginalList = ListOfFavouriteDevices.IndexOf(ListOfFavouriteDevices.Where(d => string.Equals(d.Name, item.Name) && string.Equals(d.Id, item.Id)).FirstOrDefault());
                // Now check to see if the next item in the list after the item being dragged over is being dragged over -- this will finally ensure that the dragged item is placed directly after the item being hovered over.
                if (item.IsBeingDraggedOver && IndexOfItemBeingDragged > indexOfDraggedOverItemInOriginalList) // If the item being hovered over is AFTER the item being dragged AND this is confirmed to be the final item in hover action, set IsItemBeingDraggedUp = true for alignment purposes
                {
                    item.IsBeingDraggedUp = true;
                    item.IsBeingDraggedOver = false;
                }
            }
        }

		void OnDragEnded()
		{
			// Ends a drag that did not finish on a favourite. The dragged item is unmarked and
			// re-enabled, and the saved index is reset. The order is unchanged and nothing is
			// saved. Hover marks on other items are left for ItemDragLeave to clear.
			if (ListOfFavouriteDevices.Any(i => i.IsBeingDragged))
			{
				Console.WriteLine("----- Still Dragging! -----");
				DeviceListItem item = ListOfFavouriteDevices.First(i => i.IsBeingDragged);
				if (item != null)
				{
					item.IsBeingDragged = false;
					item.IsDisabled = false;
					IndexOfItemBeingDragged = -1;
				}
			}
		}

		/// <summary>
		/// Specifies what to do when a device is lifted from the drag and drop control and ISN'T released in the list view again
		/// </summary>
		/// <param name="item"></param>
		public void OnItemDragLeave(DeviceListItem item)
		{
			if (item == null)
				return;
			Helper.Helper.Log("OnItemDragLeave: " + item?.Name);
			// Clearing both marks lets OnItemDraggedOver handle this item again the next time it
			// is hovered.
			item.IsBeingDraggedOver = false;
			item.IsBeingDraggedUp = false;
		}

		/// <summary>
		/// Specifies what to do when a device is released from the drag and drop control over an item in the list view
		/// </summary>
		/// <param name="item"></param>
		void OnItemDropped(DeviceListItem item)
		{
			// The reorder is done on a copy. The finished copy replaces ListOfFavouriteDevices in
			// a single assignment, so the view receives one property change.
			var localListOfFavDevices = new AsyncSortedObservableCollection<DeviceListItem>();
			Helper.Helper.AddRange(localListOfFavDevices, ListOfFavouriteDevices.ToList());
			// itemToMove is null if no favourite is marked as dragged.
			var itemToMove = ListOfFavouriteDevices.FirstOrDefault(i => i.IsBeingDragged);
			int oldIndex = ListOfFavouriteDevices.IndexOf(itemToMove);
            oldIndex = ListOfFavouriteDevices.IndexOf(ListOfFavouriteDevices.Where(d => string.Equals(d.Name, itemToMove?.Name) && string.Equals(d.Id, itemToMove?.Id)).FirstOrDefault());
			var itemToInsertBefore = item;
			// Check to see which item is the item currently being dragged and which is being dragged over
			if (itemToMove == null || itemToInsertBefore == null || ReferenceEquals(itemToMove, itemToInsertBefore))
			{
				// A drop onto the dragged item itself, or with no target, only clears the drag and
				// hover marks. Nothing is moved or saved.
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
			// Remove the item that is currently being dragged
			var categoryToRemove = localListOfFavDevices.First(g => ReferenceEquals(g, itemToMove));

            // Find the item that is being dragged over
            var categoryToMoveTo = localListOfFavDevices.First(g => ReferenceEquals(g, itemToInsertBefore));
            int newIndex = localListOfFavDevices.IndexOf(categoryToMoveTo);

            // Move the removed item to the index where the item is being dragged over
            newIndex = localListOfFavDevices.IndexOf(localListOfFavDevices.Where(d => string.Equals(d.Name, categoryToMoveTo.Name) && string.Equals(d.Id, categoryToMoveTo.Id)).FirstOrDefault());

			localListOfFavDevices.Move(oldIndex, newIndex);

			// Reset all the IsBeingDragged and IsBeingDraggedOver values in every device
			itemToMove.IsBeingDragged = false;
			itemToMove.IsDisabled = false;
			itemToInsertBefore.IsBeingDraggedOver = false;
			itemToInsertBefore.IsBeingDraggedUp = false;
            IndexOfItemBeingDragged = -1;
			// The save below reads this new list, so the new order is what gets stored.
			ListOfFavouriteDevices = localListOfFavDevices;
			Helper.Helper.Log($"OnItemDropped: [{itemToMove?.Name}] => [{itemToInsertBefore?.Name}], target index = [{newIndex}]");
			SaveFavouriteDevices();	// Save the list items to Database
		}

		/// <summary>
		/// Gets a list of Favourite Devices from Context and sets the list values in ListOfDevices and ListOfFavouriteDevices
		/// </summary>
		public async Task SetFavouritesList(AsyncSortedObservableCollection<DeviceListItem> localListOfDevices)
		{
			await Task.Delay(1); // Need to delay to make this wait until Add Device view is open, causing a odd delay. The tempTask finishes before the view is created without a delay
			
			List<FavouriteDevice> favouriteDeviceList = new List<FavouriteDevice>();
			// Stored favourites are read using the selected gateway's ID and srcGw. Any result
			// other than a non-empty List leaves favouriteDeviceList empty, and every item then
			// goes to the other list.
			if (configurationService.GetFavouriteDevices(gatewayService.GetSelectedGateway()?.gatewayId, gatewayService.GetSelectedGateway()?.srcGw) is List<FavouriteDevice> tempList &&
			    tempList.Count > 0)
			{
				favouriteDeviceList.AddRange(tempList);
			}


			List<DeviceListItem> tempFavouriteDevices = new List<DeviceListItem>();
			List<DeviceListItem> tempOtherDevices = new List<DeviceListItem>();

			foreach (FavouriteDevice favouriteDevice in favouriteDeviceList)
			{
				// A stored entry without an endpoint matches only the plain device item, and an
				// entry with an endpoint matches only that endpoint item. Favourites are collected
				// in stored order, so a saved drag order is restored. Entries for devices that are
				// no longer present match nothing, and they disappear at the next save.
				IEnumerable<DeviceListItem> tempDevicesListItem = localListOfDevices.Where(device =>
					favouriteDevice.Endpoint == null ? (device.Id == favouriteDevice.DeviceID && !device.IsEndPoint) : (device.Id == favouriteDevice.DeviceID && device.EndPoint == favouriteDevice.Endpoint));
				if (tempDevicesListItem != null)
				{
					tempFavouriteDevices.AddRange(tempDevicesListItem);
				}
			}

			if (!favouriteDeviceList.Any())
			{
				tempOtherDevices.AddRange(localListOfDevices);
			}
			else
			{
				// The same match rule is applied in reverse, so an item goes to the other list
				// only when no stored entry matches it.
				foreach (DeviceListItem device in localListOfDevices)
				{
					if (favouriteDeviceList.FirstOrDefault(d =>
						    d.Endpoint == null ? (d.DeviceID == device.Id && !device.IsEndPoint) : (d.DeviceID == device.Id && device.EndPoint == d.Endpoint)) ==
					    null) //if the device is not in the device list, add it to the group device list
					{
						tempOtherDevices.Add(device);
					}
				}
			}

			AsyncSortedObservableCollection<DeviceListItem> tempListOfFavDevices = new AsyncSortedObservableCollection<DeviceListItem>();
			AsyncSortedObservableCollection<DeviceListItem> tempListOfTheOtherDevices = new AsyncSortedObservableCollection<DeviceListItem>();

			Helper.Helper.AddRange(tempListOfFavDevices, tempFavouriteDevices);
			// Only the other list is sorted, by name. The favourites keep their stored order. Both
			// collections are fully built before being assigned, so each bound list changes in a
			// single step.
			Helper.Helper.AddRange(tempListOfTheOtherDevices, tempOtherDevices.OrderBy(x => x.Name).ToList());

			ListOfFavouriteDevices = tempListOfFavDevices;
			ListOfOtherDevices = tempListOfTheOtherDevices;


			OtherDevicesExist = ListOfOtherDevices.Any();
			NoFavouriteDevices = !ListOfFavouriteDevices.Any();
            
            await Task.FromResult<bool>(true);
		}

		/// <summary>
		/// Property bound to Xamarin.Forms.Grouped ListView, holds and signals changes
		/// to adjacent views based on user input.
		/// </summary>
		public AsyncSortedObservableCollection<DeviceListItem> ListOfFavouriteDevices
		{
			get => listOfFavouriteDevices;
			set => SetProperty(ref listOfFavouriteDevices, value);
		}
		private AsyncSortedObservableCollection<DeviceListItem> listOfFavouriteDevices;

		/// <summary>
		/// Property bound to Xamarin.Forms.ListView,
		/// holds and signals changes to to adjacent views based on user input.
		/// </summary>
		public AsyncSortedObservableCollection<DeviceListItem> ListOfDevices
		{
			get => listOfDevice;
			set
			{
				SetProperty(ref listOfDevice, value);
				// Setting ListOfDevices also re-splits the given items into favourites and others.
				// The call is not awaited, so the setter returns before the two lists are
				// replaced.
				SetFavouritesList(value);
			}
		}
		private AsyncSortedObservableCollection<DeviceListItem> listOfDevice;

		/// <summary>
		/// Property bound to Xamarin.Forms.ListView,
		/// holds and signals changes to to adjacent views based on user input.
		/// </summary>
		public AsyncSortedObservableCollection<DeviceListItem> ListOfOtherDevices
		{
			get => listOfOtherDevices;
			set => SetProperty(ref listOfOtherDevices, value);
		}
		private AsyncSortedObservableCollection<DeviceListItem> listOfOtherDevices;

		/// <summary>
		/// Set to true only when the other list is empty at the start of a refresh. It is cleared
		/// when the refresh ends, whatever its outcome.
		/// </summary>
		private bool isActivityIndicatorRunning;

		public bool IsActivityIndicatorRunning
		{
			get => isActivityIndicatorRunning;
			set => SetProperty(ref isActivityIndicatorRunning, value);
		}
	}
}
