/*
 * View model for a device-pairing wizard step that lists pairing categories, grouped either by
 * manufacturer or by device type and filtered by search text, and shows the selected gateway's
 * pairing status. On activation it reads the selected gateway and the stored grouping, then sets
 * SelectedGroupByIndex, whose setter rebuilds CategoriesList through FillPairingCategories. Both
 * list builders read the app's login response and store the grouping they produced in the
 * configuration service. While active, it subscribes to gateway-change and device-joining
 * messages, and both handlers refresh the status hints. It may also start a 90-second Bluetooth
 * scan, guarded by the shared isScanning flag.
 */
using ZenriDex.Data.Device;
using ZenriDex.Data.Gateway;
using ZenriDex.Helper;
using ZenriDex.Models.Device;
using ZenriDex.Models.Gateway;
using ZenriDex.Tuya;
using ZenriDex.ViewModels.Devices.Pairing.UIModels;
using ZenriDex.Views.Devices.Pairing.Wizard.LocalDevices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenriDex.Data.Configuration;
using Xamarin.Forms;
using static ZenriDex.Helper.Constants;

namespace ZenriDex.ViewModels.Devices.Pairing.Wizard
{
    public class AddDeviceWizardSelectPairingTypeViewModel : ViewModelBase
    {
        /// <summary>
        /// Set to true just before a scan starts and reset only by the cancellation callback in
        /// StartBGScan, so re-activating the page within the 90-second window does not start a
        /// second scan.
        /// </summary>
        private bool isScanning = false;
        /// <summary>
        /// Last search text entered. It is reapplied whenever the grouping changes, so the filter
        /// survives regrouping, and it is reset to empty by ToggleSearchBarVisibility.
        /// </summary>
        private string searchString;
        IGatewayService gatewayService;
        IConfigurationService configurationService;

        /// <summary>
        /// The Entry is kept so ToggleSearchBarVisibility can focus, unfocus and clear it. The
        /// services are resolved once here and reused by the lifecycle and list methods.
        /// </summary>
        public AddDeviceWizardSelectPairingTypeViewModel(Entry searchEntry)
        {
            this.searchString = string.Empty;
            CategoriesList = new List<DevicePairingCategory>();
            gatewayService = DependencyService.Get<IGatewayService>();
            configurationService = DependencyService.Get<IConfigurationService>();


            ToggleSearchBarVisibilityCommand = new Command(ToggleSearchBarVisibility);
            NavigateToPairingProgressCommand = new Command<object>(NavigateToPairingProgress);
            // Each text change rebuilds the whole category list with the new filter.
            SearchTextChangedCommand = new Command<string>((changedText) =>
            {
                SearchTextChanged(changedText);
            });

            this.searchEntry = searchEntry;
        }

        public ICommand SearchTextChangedCommand { get; }
        public ICommand NavigateToPairingProgressCommand { get; }
        public ICommand ToggleSearchBarVisibilityCommand { get; }
        #region UI
        private bool _isSearchVisible;
        private bool _isPairingActiveHintVisible;
        private bool _isPairingHistoryHintVisible;
        private Entry searchEntry;

        public bool IsSearchVisible
        {
            get { return _isSearchVisible; }
            set { SetProperty(ref _isSearchVisible, value); }
        }

        public bool IsPairingActiveHintVisible
        {
            get { return _isPairingActiveHintVisible; }
            set { SetProperty(ref _isPairingActiveHintVisible, value); }
        }

        public bool IsPairingHistoryHintVisible
        {
            get { return _isPairingHistoryHintVisible; }
            set { SetProperty(ref _isPairingHistoryHintVisible, value); }
        }
        private bool _messageVisibility;
        public bool MessageVisibility
        {
            get { return _messageVisibility; }
            set { SetProperty(ref _messageVisibility, value); }
        }

        private GatewayModel selectedGateway;

        public GatewayModel SelectedGateway
        {
            get { return selectedGateway; }
            set { SetProperty(ref selectedGateway, value); }
        }

        private string _gatewayPairingStatusText;

        public string GatewayPairingStatusText
        {
            get { return _gatewayPairingStatusText; }
            set { SetProperty(ref _gatewayPairingStatusText, value); }
        }
        #endregion

        #region Properties

        private int _selectedGroupByIndex;

        public int SelectedGroupByIndex
        {
            get
            {
                return _selectedGroupByIndex;
            }
            // Values above 1 are forced to 0, so 2 becomes Manufacturer. A negative value is
            // stored unchanged but falls to the default branch, which also selects Manufacturer.
            // Analytics and the list refill run after SetProperty on every assignment, even when
            // the value does not change.
            set
            {
                if (value > 1)
                {
                    value = 0;
                }
                SetProperty(ref _selectedGroupByIndex, value);
                // OnViewModelActiveAsync casts the stored PairingCategory to int and assigns it
                // here. The round trip therefore depends on the enum's numeric values matching 0
                // and 1, and any stored category above 1 comes back as Manufacturer.
                switch (_selectedGroupByIndex)
                {
                    case 0:
                        DependencyService.Get<Analytics.IAnalytics>().TrackAddDeviceSelectPairingTypeManufactureClicked();
                        PairingCategory = Constants.GroupPairingListByCategory.Manufacturer;
                        break;
                    case 1:
                        DependencyService.Get<Analytics.IAnalytics>().TrackAddDeviceSelectPairingTypeDeviceTypeClicked();
                        PairingCategory = Constants.GroupPairingListByCategory.DeviceType;
                        break;
                    default:
                        DependencyService.Get<Analytics.IAnalytics>().TrackAddDeviceSelectPairingTypeManufactureClicked();
                        PairingCategory = Constants.GroupPairingListByCategory.Manufacturer;
                        break;
                }
                FillPairingCategories(searchString);
            }
        }
        public ICommand CategorySelectedCommand { get; }
        /// <summary>
        /// Plain auto-property with no change notification, written by the index setter and on
        /// activation, and read by FillPairingCategories.
        /// </summary>
        public Constants.GroupPairingListByCategory PairingCategory { get; set; }
        public IList<DevicePairingCategory> _categoriesList;
        public IList<DevicePairingCategory> CategoriesList
        {
            get
            {
                return _categoriesList;
            }
            set
            {
                SetProperty(ref _categoriesList, value);
                // Recomputed on every assignment, so the empty-state message shows for both a null
                // list and an empty one, including when a search matches nothing.
                MessageVisibility = CategoriesList == null || CategoriesList.Count == 0 ? true : false;
            }
        }
        #endregion
        #region Life Cycle
        /// <summary>
        /// Order matters: the gateway and stored grouping are read first, and then the index setter
        /// builds the list and records analytics. The active hint shows only when a gateway exists
        /// and its pairing flag is true, and the status text then refines it.
        /// </summary>
        public override async void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            SelectedGateway = gatewayService.GetSelectedGateway();
            PairingCategory = configurationService.GetPairingListCategory();
            SelectedGroupByIndex = (int)PairingCategory;
            IsPairingActiveHintVisible = SelectedGateway != null ? SelectedGateway.pairing : false;

            FillPairingCategories(searchString);

            ShowAppropriateMessageForGatewayState(SelectedGateway);
            MessagingCenter.Subscribe<object, GatewayModel>(this, Messages.CURRENT_GATEWAY_INFO_CHANGED, OnCurrentGatewayInfoChanged);
            MessagingCenter.Subscribe<object, DevicePairingBroadcast>(this, Messages.DEVICE_JOINING, OnDeviceJoining);
            DependencyService.Get<Analytics.IAnalytics>().TrackAddDeviceSelectPairingTypePageLoad();

            // When the channel's homes feature is enabled, the scan starts regardless of gateway.
            // Otherwise it starts only when the selected gateway's sku is exactly "tuya". A null
            // features or homes value makes the comparison false.
            if (((App)App.Current).State.GetLoginResponse.data.channelInfo.features?.homes?.enabled == true)
            {
                if (!isScanning)
                {
                    isScanning = true;
                    await StartBGScan();
                }
            }
            else if (string.Equals(DependencyService.Get<GatewayService>().GetSelectedGateway()?.sku, "tuya"))
            {
                if (!isScanning)
                {
                    isScanning = true;
                    await StartBGScan();
                }
            }

        }

        public async Task StartBGScan()
        {
            // The source cancels itself after 90 seconds, and the registered callback clears
            // isScanning so a later activation can scan again.
            CancellationTokenSource cancelationTokenSource = new CancellationTokenSource(TimeSpan.FromSeconds(90));
            cancelationTokenSource.Token.Register(() => isScanning = false);
            await DependencyService.Get<ITuyaService>().StartScanBluetoothAsync(cancelationTokenSource);
        }

        /// <summary>
        /// Removes exactly the two subscriptions added on activation, with matching type arguments
        /// and keys, so the handlers stop running while the page is inactive.
        /// </summary>
        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
            MessagingCenter.Unsubscribe<object, DevicePairingBroadcast>(this, Constants.Messages.DEVICE_JOINING);
            MessagingCenter.Unsubscribe<object, GatewayModel>(this, Constants.Messages.CURRENT_GATEWAY_INFO_CHANGED);
        }

        /// <summary>
        /// Updates the stored gateway first, so later device-joining messages evaluate the new
        /// gateway's state.
        /// </summary>
        private void OnCurrentGatewayInfoChanged(object sender, GatewayModel gatewayModel)
        {
            SelectedGateway = gatewayModel;
            ShowAppropriateMessageForGatewayState(gatewayModel);
        }

        /// <summary>
        /// None is treated like Manufacturer. Any other value leaves CategoriesList as it was.
        /// </summary>
        private void FillPairingCategories(string searchText = "")
        {
            switch (PairingCategory)
            {
                case Constants.GroupPairingListByCategory.Manufacturer:
                case Constants.GroupPairingListByCategory.None:
                    CategoriesList = GetCategoryListByManufacturer(searchText);
                    break;
                case Constants.GroupPairingListByCategory.DeviceType:
                    CategoriesList = GetCategoryListByDevice(searchText);
                    break;
                default:
                    break;
            }
        }

        public void SearchTextChanged(string changedText)
        {
            this.searchString = changedText;
            FillPairingCategories(this.searchString);
        }

        /// <summary>
        /// The filter is cleared and the unfiltered list rebuilt before the visibility flips. When
        /// hiding, the Entry is unfocused and its text emptied so it shows nothing the next time it
        /// appears.
        /// </summary>
        public void ToggleSearchBarVisibility()
        {
            searchString = string.Empty;
            FillPairingCategories(searchString);

            IsSearchVisible = !IsSearchVisible;
            if (IsSearchVisible)
            {
                this.searchEntry.Focus();
            }
            else
            {
                this.searchEntry.Unfocus();
                searchEntry.Text = "";
            }
        }

        /// <summary>
        /// The command parameter is ignored.
        /// </summary>
        private void NavigateToPairingProgress(object obj)
        {
            Helper.Helper.NavigatePage(new AddDeviceWizardLocalDevicesProgress());
        }
        #region Category

        /// <summary>
        ///  Gets pairing options by device
        /// </summary>
        /// <returns></returns>
        private IList<DevicePairingCategory> GetCategoryListByDevice(string searchText = "")
        {
            // Starts empty, so a missing type list yields an empty result, which turns
            // MessageVisibility on.
            IList<DevicePairingCategory> devicePairingCategories = new List<DevicePairingCategory>();
            var loginResponse = ((App)App.Current).State.GetLoginResponse;
            if (loginResponse.data.channelInfo.pairingCategories.type != null)
            {
                // The DeviceType grouping is stored only when type data exists, so the saved
                // preference reflects the last grouping that could actually be built.
                configurationService.PutPairingListCategory(Constants.GroupPairingListByCategory.DeviceType);

                // Keeps types that have an id and at least one item. The display name is localized
                // from key "pc_" plus the id, falling back to defaultName. Matching lowercases
                // both sides and tests for a substring, so "Sen" matches "Motion Sensor", and
                // empty search text matches every name.
                devicePairingCategories = loginResponse.data.channelInfo.pairingCategories.type
                    .Where(x => x.id != null && x.items != null && x.items.Count > 0)
                    .Select((devicetype) =>
                    {
                        // A type is shown only if at least one of its item ids appears among
                        // pairingDevices. Otherwise null is returned, and the next Where drops it.
                        var hasPairingDevices = loginResponse.data.channelInfo.pairingDevices.Where(pairingDevice => devicetype.items.Contains(pairingDevice.id)).Any();

                        if (hasPairingDevices)
                            return new DevicePairingCategory()
                            {
                                DeviceTypeId = devicetype.id,
                                CategoryName = Helper.Helper.GetLocalizedString("pc_" + devicetype.id, devicetype.defaultName)
                            };
                        return null;
                    })
                    .Where(deviceInstructionsModel => deviceInstructionsModel != null && deviceInstructionsModel.CategoryName != null && deviceInstructionsModel.CategoryName.ToLower().Contains(searchText.ToLower()))
                    .ToList();
            }

            // The result is copied into a new list sorted by CategoryName with the default string
            // ordering.
            devicePairingCategories = new List<DevicePairingCategory>(devicePairingCategories != null ? devicePairingCategories.OrderBy(x => x.CategoryName) : null);
            return devicePairingCategories;
        }

        /// <summary>
        /// pairing option by device manufacturer
        /// </summary>
        /// <returns></returns>
        private IList<DevicePairingCategory> GetCategoryListByManufacturer(string searchText = "")
        {

            IList<DevicePairingCategory> devicePairingCategories = new List<DevicePairingCategory>();
            var loginResponse = ((App)App.Current).State.GetLoginResponse;
            if (loginResponse.data.channelInfo.pairingCategories.manufacturer != null)
            {
                // Stored only when manufacturer data exists, matching the device-type builder.
                configurationService.PutPairingListCategory(Constants.GroupPairingListByCategory.Manufacturer);

                // Unlike the device-type builder, this does not check entries against
                // pairingDevices, so any manufacturer with an id and at least one item is listed
                // if its name matches the search.
                devicePairingCategories = loginResponse.data.channelInfo.pairingCategories.manufacturer
                    .Where(x => x.id != null && x.items != null && x.items.Count > 0)
                    .Select((manufacturer) => new DevicePairingCategory()
                    {
                        ManufacturerId = manufacturer.id,
                        CategoryName = Helper.Helper.GetLocalizedString("pc_" + manufacturer.id, manufacturer.defaultName)
                    })
                    .Where(devicePairingCategory => devicePairingCategory.CategoryName != null && devicePairingCategory.CategoryName.ToLower().Contains(searchText.ToLower()))
                    .ToList();

            }

            devicePairingCategories = new List<DevicePairingCategory>(devicePairingCategories != null ? devicePairingCategories.OrderBy(x => x.CategoryName) : null);
            return devicePairingCategories;
        }
        #endregion
        #endregion
        #region Pairing BroadCast
        /// <summary>
        /// The broadcast's contents are not used. Each joining device only triggers a recount
        /// against the currently selected gateway.
        /// </summary>
        private void OnDeviceJoining(object sender, DevicePairingBroadcast devicePairingBroadcast)
        {
            ShowAppropriateMessageForGatewayState(SelectedGateway);
        }

        /// <summary>
        /// Three outcomes. A gateway in pairing mode shows the active hint with a generic text, or
        /// with the count when devices are found, for example 3 devices formats the count message
        /// with 3. A gateway not pairing but with found devices hides both hints and shows the
        /// history text with the count. A null gateway, or one not pairing with no devices, hides
        /// both hints and leaves GatewayPairingStatusText unchanged.
        /// </summary>
        private void ShowAppropriateMessageForGatewayState(GatewayModel gatewayModel)
        {
            // Fetched once before the switch so the case guards and the formatted counts use the
            // same result.
            var foundDevices = DependencyService.Get<IDeviceService>().GetPairingDevices();

            switch (gatewayModel)
            {
                case GatewayModel x when (x.pairing == true):
                    IsPairingActiveHintVisible = true;
                    IsPairingHistoryHintVisible = false;
                    if (foundDevices == null || foundDevices.Count == 0)
                    {
                        GatewayPairingStatusText = Helper.Helper.GetLocalizedString("add_rule_device_home_page_text_pairing");
                    }
                    else
                    {
                        GatewayPairingStatusText = string.Format(Helper.Helper.GetLocalizedString("add_rule_device_home_page_text_pairing_devices_count"), foundDevices.Count);
                    }

                    break;

                case GatewayModel x when (x.pairing == false && foundDevices != null && foundDevices.Count != 0):
                    IsPairingHistoryHintVisible = false;
                    IsPairingActiveHintVisible = false;
                    GatewayPairingStatusText = string.Format(Helper.Helper.GetLocalizedString("pairing_history_hint_message"), foundDevices.Count);
                    break;

                default:
                    IsPairingActiveHintVisible = false;
                    IsPairingHistoryHintVisible = false;
                    break;
            }
        }
        #endregion
    }
}
