/*
 * View model of the devices tab (and of the device list of one quick-view category or room). It lists the
 * current gateway's devices grouped by device category, keeps the rows in step with device
 * broadcasts, opens a device's page on tap and lets a thermostat row pick a new set-point through
 * the page's hidden picker.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using ZenriDex.Data.Gateway;
using ZenriDex.Helper;
using ZenriDex.Models;
using ZenriDex.Models.Device;
using ZenriDex.Models.Gateway;
using ZenriDex.Models.Responses;
using ZenriDex.Views;

namespace ZenriDex.ViewModels
{
    /// <summary>
    /// View model of the device list. Full device reports rebuild the groups from scratch. A single
    /// device's change only refreshes its existing rows, so a device stays in its group until the
    /// next full report.
    /// </summary>
    public class DevicesPageViewModel : TabbedPageDeviceInteractableViewModel
    {
        /// <summary>
        /// One device row of the list, sized and laid out for the phone list or the tablet grid.
        /// </summary>
        public class DeviceListData : DeviceListItem
        {
            /// <summary>
            /// ShowDevices passes this view model as the row's parent.
            /// </summary>
            public DeviceListData(TabbedPageDeviceInteractableViewModel devicesPageVM) : base(devicesPageVM)
            {
            }

            /// <summary>
            /// Default row height for the phone list.
            /// </summary>
            private double rowHeight = 70.0;
            public double RowHeight
            {
                get => rowHeight;
                set => SetProperty(ref rowHeight, value, nameof(RowHeight));
            }

            private bool isListVisible = true;
            public bool IsListVisible
            {
                get => isListVisible;
                set => SetProperty(ref isListVisible, value, nameof(IsListVisible));
            }

            public Color BackgroundColor { get; set; } = Color.Transparent;
            public Thickness Margin { get; set; }
            /// <summary>
            /// Default columns: the first is fixed at 60 units, the second takes the remaining
            /// width, and the third sizes to its content.
            /// </summary>
            public GridLength ColumnWidth_one { get; set; } = new GridLength(60);
            public GridLength ColumnWidth_two { get; set; } = GridLength.Star;
            public GridLength ColumnWidth_three { get; set; } = GridLength.Auto;
        }

        /// <summary>
        /// Both the navigation and the hidden picker come from the page. The picker is used only to
        /// choose a thermostat row's set-point.
        /// </summary>
        private readonly INavigation navigation;
        private readonly Picker thermostatTemperaturePicker;
        private readonly IGatewayService gatewayService;
        /// <summary>
        /// The row whose set-point picker is open. ThermostatSetTempSelected sets it and
        /// TempPickerUnfocussed clears it, so closing the picker without opening it first sends
        /// nothing.
        /// </summary>
        private DeviceListItem thermostatItem;

        public DevicesPageViewModel(INavigation navigation, string quickViewCategory, Picker thermostatTemperaturePicker)
        {
            this.navigation = navigation;
            this.thermostatTemperaturePicker = thermostatTemperaturePicker;
            gatewayService = DependencyService.Get<IGatewayService>();
            // A null or empty category turns the category filter in ShowDevices off.
            SelectedQuickViewCategory = quickViewCategory;
            Add = new Command(() => navigation.PushAsync(new AddScreenPage()));
            ItemTappedCommand = new Command(OnItemTapped);
            MessageVisibility = true;
            // The message is shown until the first report arrives. SetMessage's result is also
            // used in LoadDevicesAsync: true means there is nothing to load.
            SetMessage(gatewayService.GetSelectedGateway());
        }

        public ICommand Add { get; }

        public ICommand ItemTappedCommand { get; }

        public object LastTappedItem { get; set; }

        public object SelectedItem { get; set; }

        public bool IsLandscape { get; set; }

        /// <summary>
        /// The quick-view category this list is limited to; empty for all devices.
        /// </summary>
        public string SelectedQuickViewCategory { get; set; }

        /// <summary>
        /// The room this list is limited to (opened from the room list); null for all rooms.
        /// </summary>
        public RoomsModel SelectedRoom { get; set; }

        private ObservableCollection<GroupedDeviceList> listOfDevice;
        public ObservableCollection<GroupedDeviceList> ListOfDevice
        {
            get => listOfDevice;
            set => SetProperty(ref listOfDevice, value);
        }

        private string thermostatTempSelected;
        public string ThermostatTempSelected
        {
            get => thermostatTempSelected;
            set => SetProperty(ref thermostatTempSelected, value);
        }

        public override async void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            // Report handlers change bound properties, so their work is posted to the main thread.
            MessagingCenter.Subscribe<object, DeviceReportsResponse>(this, Constants.Messages.DEVICES_CHANGED, (s, report) => Device.BeginInvokeOnMainThread(() => ShowDevices(report)));
            MessagingCenter.Subscribe<object, Tuple<DeviceReportDatum, string, string>>(this, Constants.Messages.DEVICE_CHANGED, (s, change) => Device.BeginInvokeOnMainThread(() => UpdateRows(change.Item1)));
            // Switching the current gateway reloads the whole list.
            MessagingCenter.Subscribe<object, GatewayModel>(this, Constants.Messages.CURRENT_GATEWAY_CHANGED, async (s, gateway) => await LoadDevicesAsync());
            // Subscribing before the first load means reports that arrive during the load are not
            // missed.
            await LoadDevicesAsync();
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            // Each subscription made on activation is removed here with the same type arguments,
            // because MessagingCenter matches subscriptions on them. A hidden page then stops
            // rebuilding its list.
            MessagingCenter.Unsubscribe<object, DeviceReportsResponse>(this, Constants.Messages.DEVICES_CHANGED);
            MessagingCenter.Unsubscribe<object, Tuple<DeviceReportDatum, string, string>>(this, Constants.Messages.DEVICE_CHANGED);
            MessagingCenter.Unsubscribe<object, GatewayModel>(this, Constants.Messages.CURRENT_GATEWAY_CHANGED);
            base.OnViewModelInactiveAsync(sender, eventArgs);
        }

        private async Task LoadDevicesAsync()
        {
            // When SetMessage returns true, nothing is requested and the activity indicator is not
            // started.
            if (SetMessage(gatewayService.GetSelectedGateway()))
            {
                return;
            }
            IsActivityIndicatorRunning = true;
            try
            {
                var report = await deviceService.GetDevicesAsync();
                // The report is rendered on the main thread. ShowDevices then turns the indicator
                // off.
                Device.BeginInvokeOnMainThread(() => ShowDevices(report));
            }
            catch (Exception e)
            {
                Helper.Helper.Error($"Loading devices failed: {e.Message}", PlatformInterfaces.LogsToWrite.ViewmodeLogs);
                // On failure the indicator is stopped here and the previous list stays on screen.
                IsActivityIndicatorRunning = false;
            }
        }

        /// <summary>
        /// Rebuilds the groups from a device report, one group per device category.
        /// </summary>
        private void ShowDevices(DeviceReportsResponse report)
        {
            IsActivityIndicatorRunning = false;
            var groups = new ObservableCollection<GroupedDeviceList>();
            // Devices are taken in name order, and a null report or null data gives an empty list.
            // Groups appear in the order their first device is met. For example, "Alarm" (sensor),
            // "Bulb" (light) and "Camera" (sensor) give a sensor group with two rows, then a light
            // group.
            foreach (var device in (report?.data ?? new DeviceReportDatum[0]).OrderBy(d => d.name))
            {
                var table = deviceService.GetTableDataForDevice(device.dalrofenId);
                // With a category set, a device with no table data or with a different
                // quickview_category is skipped. The comparison is case-sensitive.
                if (!string.IsNullOrEmpty(SelectedQuickViewCategory) && !string.Equals(table?.quickview_category, SelectedQuickViewCategory))
                {
                    continue;
                }
                // A device's room is its first endpoint's, as in the room list.
                if (SelectedRoom != null && !string.Equals(device.endpoints?.FirstOrDefault()?.room_id, SelectedRoom.Id))
                {
                    continue;
                }
                var category = Helper.Helper.GetDeviceCategory(table?.category);
                // Groups are created only when their first device arrives, so categories with no
                // devices never appear.
                var group = groups.FirstOrDefault(g => g.Category == category);
                if (group == null)
                {
                    group = new GroupedDeviceList { Category = category };
                    groups.Add(group);
                }
                // Every report builds new row objects.
                var row = new DeviceListData(this);
                FillRow(row, device, table);
                group.Add(row);
            }
            ListOfDevice = groups;

            // The list is also empty when the filters exclude every device, and the same empty
            // message is shown then.
            if (groups.Count == 0)
            {
                MessageVisibility = true;
                Title = Helper.Helper.GetLocalizedString("empty_quickview_and_device_list_title");
                Message = Helper.Helper.GetLocalizedString("empty_quickview_and_device_list_message");
            }
            else
            {
                MessageVisibility = false;
            }
        }

        private void UpdateRows(DeviceReportDatum device)
        {
            if (device == null || ListOfDevice == null)
            {
                return;
            }
            // Every row with the device's id, in any group, is refreshed. Rows are not moved
            // between groups here.
            foreach (var row in ListOfDevice.SelectMany(g => g).Where(r => r.Id == device.id))
            {
                FillRow(row, device, deviceService.GetTableDataForDevice(device.dalrofenId));
            }
        }

        private void FillRow(DeviceListData row, DeviceReportDatum device, GetTableData table)
        {
            // The on/off result is used as a pair: Item1 is the endpoint and Item2 is the incap.
            var onOff = GetOnOffIncap(device);
            // Pairs the first endpoint that has a thermostat incap with that incap, or gives null
            // if no endpoint has one.
            var thermostat = device.endpoints?.Select(e => Tuple.Create(e.endpoint, Helper.Helper.TryGetIncap(device, null, e.endpoint, ClusterIds.Z_Wave_Thermostat)))
                .FirstOrDefault(t => t.Item2 != null);

            row.Id = device.id;
            row.Name = device.name;
            row.DalrofenId = device.dalrofenId;
            // A row counts as a group when either the device or its table data says so.
            row.IsGroup = device.IsGroup || (table?.is_group ?? false);
            row.HasSwitch = onOff != null;
            row.IsThermostat = thermostat != null;
            // The camera button appears when any endpoint's outcaps has a "cluster_id" whose text
            // equals the camera cluster id. Missing endpoints or outcaps give false.
            row.HasCameraButton = device.endpoints?.Any(e => e.outcaps?.Any(o => o.TryGetValue("cluster_id", out var id) && Equals(id?.ToString(), ClusterIds.Camera)) ?? false) ?? false;
            // Endpoint preference is the on/off endpoint, then the thermostat endpoint, then the
            // first endpoint. For example, a device with a thermostat on endpoint 2 and no on/off
            // incap gets endpoint 2.
            row.EndPoint = onOff?.Item1 ?? thermostat?.Item1 ?? device.endpoints?.FirstOrDefault()?.endpoint;
            row.IsActive = IsOn(onOff?.Item2);
            row.UpdateSwitch(row.IsActive);
            // Status is assigned before the visibility flags below, which read Unreachable.
            row.Status = device.status;
            // Single devices use SwitchVisible and groups use OnOffSwitchVisible. Both are hidden
            // while the row is unreachable.
            row.SwitchVisible = row.HasSwitch && !row.IsGroup && !row.Unreachable;
            row.OnOffSwitchVisible = row.HasSwitch && row.IsGroup && !row.Unreachable;
            row.CameraStreamButtonVisible = row.HasCameraButton && !row.Unreachable;
            if (thermostat != null)
            {
                row.ThermostatSetTemperature = Helper.Helper.SetThermostateTempUi(thermostat.Item2);
                // Changing the set-point is disabled while the thermostat mode is off.
                row.IsSetThermostatTempEnabled = Helper.Helper.GetThermostatMode(thermostat.Item2) != Constants.Z_Wave_ThermostateConstants.ZWaveThermostateModeOff;
                row.ThermostatSetTempVisible = !row.Unreachable;
            }
            // The image depends on the active state, and the first image returned is used.
            row.DeviceImageSource = Helper.Helper.GetImage(row.IsActive, device)[0];
        }

        private void OnItemTapped(object item)
        {
            if (item is DeviceListItem row)
            {
                navigation.PushAsync(new DeviceDetailsPage(row.Id, row.IsGroup));
            }
        }

        /// <summary>
        /// Fills the hidden picker with the thermostat's set-point range and opens it.
        /// </summary>
        public override void ThermostatSetTempSelected(DeviceListItem item)
        {
            // Without a thermostat incap for the row's endpoint, no picker is opened and
            // thermostatItem stays as it was.
            var device = deviceService.GetDevice(item.Id);
            var incap = Helper.Helper.TryGetIncap(device, item.Id, item.EndPoint, ClusterIds.Z_Wave_Thermostat);
            if (incap == null)
            {
                return;
            }
            thermostatItem = item;
            // The picker is filled with the thermostat's possible range, from minimum to maximum,
            // in the current gateway's temperature unit.
            Helper.Helper.PopulateTempratureValues(thermostatTemperaturePicker.Items,
                Helper.Helper.GetThermostatMinPossibleTemp(incap), Helper.Helper.GetThermostatMaxPossibleTemp(incap), gatewayService.GetSelectedGateway()?.tempUnit);
            // Preselects the entry that matches the row's current set-point, or none if no entry
            // matches.
            thermostatTemperaturePicker.SelectedItem = thermostatTemperaturePicker.Items.FirstOrDefault(t => Helper.Helper.CompareTemperatureValuesFromThermostat(t, item.ThermostatSetTemperature));
            thermostatTemperaturePicker.Focus();
        }

        /// <summary>
        /// The picker closed: sends the chosen set-point of the thermostat row.
        /// </summary>
        public void TempPickerUnfocussed()
        {
            // The row is taken and cleared first, so one picker session sends at most once, even
            // when nothing is chosen.
            var item = thermostatItem;
            thermostatItem = null;
            // Nothing is sent when no row is pending, no value was picked, or the picked value
            // equals the current set-point.
            if (item == null || string.IsNullOrEmpty(ThermostatTempSelected) || Helper.Helper.CompareTemperatureValuesFromThermostat(ThermostatTempSelected, item.ThermostatSetTemperature))
            {
                return;
            }
            // Converted using the gateway's unit, then sent rounded to a whole number. The "0"
            // format rounds away from zero, so 21.5 is sent as "22".
            var value = Helper.Helper.GetTemperatureFromString(ThermostatTempSelected, gatewayService.GetSelectedGateway()?.tempUnit);
            // The row shows the new set-point before the command is sent.
            item.ThermostatSetTemperature = ThermostatTempSelected;
            Send(() => deviceService.ThermostatTempChage(item.Id, item.EndPoint, value.ToString("0")));
        }
    }
}
