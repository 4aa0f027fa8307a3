/*
 * Drives a page that shows device-adding instructions and the live list of devices joining through
 * the selected gateway. The constructor wires the commands and fetches the gateway, device and
 * meta-table services. When the page becomes active, the pairing broadcasts held by the device
 * service are converted into display rows, the status text is derived, and then gateway-change and
 * device-joining messages are subscribed, each rerunning the same convert-then-status sequence.
 * PairingDevices must be set before ShowAppropriateMessageForGatewayState runs, because the status
 * text reads the count from the freshly set list. Leaving the page removes both subscriptions.
 */
using ZenriDex.ViewModels.Devices.Pairing.UIModels;
using Acr.UserDialogs;
using ZenriDex.Data.Device;
using ZenriDex.Data.Gateway;
using ZenriDex.Data.MetaTables;
using ZenriDex.Helper;
using static ZenriDex.Helper.Constants;
using ZenriDex.Models.Device;
using ZenriDex.Models.Gateway;
using ZenriDex.Models.Responses;
using ZenriDex.Views;
using ZenriDex.Views.Devices;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices
{
    public class AddDeviceInstructionsPageViewModel : ViewModelBase
    {
        #region private circuit
        private INavigation navigation;
        private IGatewayService gatewayService;
        private IDeviceService deviceService;
        private IMetaTablesService metaTablesService;
        private CancellationTokenSource cancelSrc;
        private bool isAddIconVisible;
        private double listHeight;
        private bool isRowCollapse;
        private bool isRunning;
        private ICommand onArrowCollapse;
        private ICommand onArrowExpand;
        private ICommand addDeviceCommand;
        private ICommand showVideo;
        private string gatewayPairingStatusText;
        private IList<PairingDeviceModel> pairingDevices;
        #endregion

        /// <summary>
        /// IsRowCollapse starts true, so the device list stays collapsed until a non-empty
        /// PairingDevices assignment expands it.
        /// </summary>
        public AddDeviceInstructionsPageViewModel(string deviceName, string instructionURL, string videoUrl, INavigation navigation)
        {
            Title = deviceName;
            VideoUrl = videoUrl;
            IsRowCollapse = true;
            this.navigation = navigation;
            InstructionURL = instructionURL;

            addDeviceCommand = new Command(AddDevice);
            onArrowExpand = new Command(ExpandRow);
            onArrowCollapse = new Command(CollapseRow);

            // add celular dependency injection
            gatewayService = DependencyService.Get<IGatewayService>();
            deviceService = DependencyService.Get<IDeviceService>();
            metaTablesService = DependencyService.Get<IMetaTablesService>();
            showVideo = new Command(PlayVideo);
        }

        /// <summary>
        /// The list and status are refreshed from current service state before subscribing, so the
        /// page is correct even if no message arrives afterward.
        /// </summary>
        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            // When the service returns null, PairingDevices keeps its previous value instead of
            // being replaced by the empty list ConvertModel would return.
            if(deviceService.GetPairingDevices()!=null){
            PairingDevices = ConvertModel(deviceService.GetPairingDevices());
            }
            ShowAppropriateMessageForGatewayState();
            MessagingCenter.Subscribe<object, GatewayModel>(this, Messages.GATEWAY_INFO_CHANGED, OnGatewayInfoChanged);
            MessagingCenter.Subscribe<object, DevicePairingBroadcast>(this, Messages.DEVICE_JOINING, OnDeviceJoining);
        }

        /// <summary>
        /// Removes the two subscriptions made on activation, so the handlers are not invoked while
        /// the page is inactive.
        /// </summary>
        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
            MessagingCenter.Unsubscribe<object, GatewayModel>(this, Messages.GATEWAY_INFO_CHANGED);
            MessagingCenter.Unsubscribe<object, DevicePairingBroadcast>(this, Messages.DEVICE_JOINING);
        }

        #region properties
        public bool IsAddIconVisible
        {
            get { return isAddIconVisible; }
            set { SetProperty(ref isAddIconVisible, value); }
        }
        public double ListHeight
        {
            get { return listHeight; }
            set { SetProperty(ref listHeight, value); }
        }
        public bool IsRowCollapse
        {
            get { return isRowCollapse; }
            set { SetProperty(ref isRowCollapse, value); }
        }
        public bool IsRunning
        {
            get { return isRunning; }
            set { SetProperty(ref isRunning, value); }
        }
        public ICommand OnArrowCollapse { get { return onArrowCollapse; } }
        public ICommand OnArrowExpand { get { return onArrowExpand; } }
        public ICommand AddDeviceCommand { get { return addDeviceCommand; } }
        public ICommand ShowVideo { get { return showVideo; } }
        public string GatewayPairingStatusText
        {
            get { return gatewayPairingStatusText; }
            set { SetProperty(ref gatewayPairingStatusText, value); }
        }
        /// <summary>
        /// A non-empty list expands the row and sets the height to 50 per item, capped at 250 so
        /// longer lists scroll: 3 devices give 150 and 8 devices give 250. A null or empty list
        /// leaves IsRowCollapse and ListHeight at their previous values.
        /// </summary>
        public IList<PairingDeviceModel> PairingDevices
        {
            get { return pairingDevices; }
            set
            {
                SetProperty(ref pairingDevices, value);
                if (pairingDevices != null && pairingDevices.Count > 0)
                {
                    IsRowCollapse = false;
                    if (pairingDevices.Count <= 5)
                    {
                        ListHeight = pairingDevices.Count * 50;
                    }
                    else
                    {
                        ListHeight = 250; // constant value to scroll the paired list for >5 devices items
                    }
                }
            }
        }

        public string Title { get; set; }

        public string InstructionURL { get; set; }

        public string VideoUrl { get; set; }
        #endregion
        /// <summary>
        /// While the selected gateway reports pairing, the add icon hides and the running indicator
        /// shows. The text then either says pairing is underway or formats the row count into a
        /// localized string, so 2 rows fill its placeholder with 2. Otherwise, including when no
        /// gateway is selected, the add icon returns with a tap-to-pair prompt.
        /// </summary>
        private void ShowAppropriateMessageForGatewayState()
        {
            var gatewayModel = gatewayService.GetSelectedGateway();
            if (gatewayModel != null && gatewayModel.pairing)
            {
                IsAddIconVisible = false;
                IsRunning = true;
                if (pairingDevices == null || pairingDevices.Count == 0)
                {
                    GatewayPairingStatusText = Helper.Helper.GetLocalizedString("add_rule_device_home_page_text_pairing");
                }
                else
                {
                    GatewayPairingStatusText = string.Format(Helper.Helper.GetLocalizedString("add_rule_device_home_page_text_pairing_devices_count"), pairingDevices.Count);
                }
            }
            else
            {
                IsAddIconVisible = true;
                IsRunning = false;
                GatewayPairingStatusText = Helper.Helper.GetLocalizedString("add_device_click_to_pair");
            }
        }

        private async void NavigateToAddDevice(object obj)
        {
            await navigation.PushAsync(new AddDeviceHomePage());
        }

        /// <summary>
        /// The UI switches to the pairing state before the request so progress shows at once. If
        /// BeginPairAsync throws, that state is reverted and an alert is shown. On success the
        /// state stays as set, and later gateway messages keep it current through
        /// ShowAppropriateMessageForGatewayState.
        /// </summary>
        private async void AddDevice(object obj)
        {
            try
            {
                IsAddIconVisible = false;
                IsRunning = true;
                await gatewayService.BeginPairAsync();
            }
            catch (Exception)
            {
                IsAddIconVisible = true;
                IsRunning = false;
                await UserDialogs.Instance.AlertAsync(Helper.Helper.GetLocalizedString("error_being_pair_failed"),
                    Helper.Helper.GetLocalizedString("add_rule_device_home_page_list_view_device_error_name"), Helper.Helper.GetLocalizedString("ok"), cancelSrc?.Token);
            }
        }
        /// <summary>
        /// Builds one display row per broadcast, with the row's name chosen from pairState. A
        /// pairState that parses as a number is treated as a progress percentage; any other value
        /// is a status word mapped to a not-approved, error or generic error label. A null input
        /// yields an empty list.
        /// </summary>
        private IList<PairingDeviceModel> ConvertModel(IList<DevicePairingBroadcast> pairingDevicesBroadcasted)
        {
            string deviceName;
            double pairingProgress;
            GetTableData deviceInfo;
            bool isCompletedPairingDevice;
            var pairingDeviceModels = new List<PairingDeviceModel>();
            if (pairingDevicesBroadcasted == null)
            {
                return pairingDeviceModels;
            }

            foreach (var pairingDevicesBroadcast in pairingDevicesBroadcasted)
            {
                // A numeric pairState such as "40" sets pairingProgress to 40 and turns the
                // progress elements on. A word such as "error" fails to parse, which leaves
                // pairingProgress at 0 and hides those elements.
                isCompletedPairingDevice = double.TryParse(pairingDevicesBroadcast.pairState, out pairingProgress);

                if (!isCompletedPairingDevice)
                {
                    if (string.Equals(pairingDevicesBroadcast.pairState, "not_approved"))
                    {
                        deviceName = Helper.Helper.GetLocalizedString("add_rule_device_home_page_list_view_device_not_approved_name");
                    }
                    else if (string.Equals(pairingDevicesBroadcast.pairState, "error"))
                    {
                        deviceName = Helper.Helper.GetLocalizedString("add_rule_device_home_page_list_view_device_add_error");
                    }
                    else
                    {
                        deviceName = Helper.Helper.GetLocalizedString("add_rule_device_home_page_list_view_device_error_name");
                    }
                }
                else if (pairingProgress == 100)
                {
                    // At 100 percent, the name comes from the meta-table entry for rocid when one
                    // exists, passing the entry's type as both arguments to GetLocalizedString.
                    // Hue plugins get a Hue title prefix, and every such name gets a localized
                    // success suffix, giving "<hue title>: <type> (<success>)". Without a rocid or
                    // an entry, the plain success label is used.
                    if (pairingDevicesBroadcast.rocid != null)
                    {
                        deviceInfo = metaTablesService.GetDalrofenMetaTableEntry(pairingDevicesBroadcast.rocid);
                        if (deviceInfo != null)
                        {
                            if (metaTablesService.IsPluginHue(pairingDevicesBroadcast.rocid))
                            {
                                deviceName = $"{Helper.Helper.GetLocalizedString("hue_title")}: {Helper.Helper.GetLocalizedString(deviceInfo.type, deviceInfo.type)}" + " (" + Helper.Helper.GetLocalizedString("add_rule_device_home_page_list_view_device_add_success") + ")";
                            }
                            else
                            {
                                deviceName = Helper.Helper.GetLocalizedString(deviceInfo.type, deviceInfo.type) + " (" + Helper.Helper.GetLocalizedString("add_rule_device_home_page_list_view_device_add_success") + ")";
                            }

                        }
                        else
                        {
                            deviceName = Helper.Helper.GetLocalizedString("add_rule_device_home_page_list_view_device_add_success");
                        }
                    }
                    else
                    {
                        deviceName = Helper.Helper.GetLocalizedString("add_rule_device_home_page_list_view_device_add_success");
                    }

                }
                else
                {
                    // Below 100 percent, a zwaveSecurityLevel of 0 or 1 selects the unsecure or
                    // secure label before any meta-table lookup. Other levels, such as -1, fall
                    // through to the rocid lookup, and with no rocid the row shows the joining
                    // label. A rocid with no meta-table entry gives an empty name.
                    if (pairingDevicesBroadcast.zwaveSecurityLevel != -1 && (pairingDevicesBroadcast.zwaveSecurityLevel == 0))
                    {
                        deviceName = Helper.Helper.GetLocalizedString(
                                            "add_device_zwavesecurity_level_device_status_unsecure");
                    }
                    else if (pairingDevicesBroadcast.zwaveSecurityLevel != -1 && (pairingDevicesBroadcast.zwaveSecurityLevel == 1))
                    {
                        deviceName = Helper.Helper.GetLocalizedString(
                                            "add_device_zwavesecurity_level_device_status_secure");
                    }
                    else if (pairingDevicesBroadcast.rocid != null)
                    {
                        deviceInfo = metaTablesService.GetDalrofenMetaTableEntry(pairingDevicesBroadcast.rocid);
                        if (deviceInfo != null)
                        {
                            if (metaTablesService.IsPluginHue(pairingDevicesBroadcast.rocid))
                            {
                                deviceName = $"{Helper.Helper.GetLocalizedString("hue_title")}: {Helper.Helper.GetLocalizedString(deviceInfo.type, deviceInfo.type)}";
                            }
                            else
                            {
                                deviceName = Helper.Helper.GetLocalizedString(deviceInfo.type, deviceInfo.type);
                            }
                        }
                        else
                        {
                            deviceName = string.Empty;
                        }
                    }
                    else
                    {
                        deviceName = Helper.Helper.GetLocalizedString("add_rule_device_home_page_list_view_device_joining_name");
                    }

                }
                // Progress is stored as a fraction for the bar, so 40 becomes 0.4 while the text
                // reads "40%". All three visibility flags follow whether pairState parsed as a
                // number.
                var pairingDeviceModel = new PairingDeviceModel()
                {
                    DeviceName = deviceName,
                    PairingProgress = pairingProgress / 100,
                    IsDevicePairedPairedImageVisible = isCompletedPairingDevice,
                    IsPairingProgressVisible = isCompletedPairingDevice,
                    PercentageProgress = $"{pairingProgress}%",
                    IsPercentageProgressVisible = isCompletedPairingDevice,
                };
                pairingDeviceModels.Add(pairingDeviceModel);
            }
            return pairingDeviceModels;
        }
        /// <summary>
        /// Changes for other gateways are ignored. For the selected gateway, the list and status
        /// are rebuilt the same way as on activation, reading from the device service rather than
        /// from the message payload.
        /// </summary>
        private void OnGatewayInfoChanged(object sender, GatewayModel gatewayModel)
        {
            var selectedGateway = gatewayService.GetSelectedGateway();
            if (selectedGateway != null && string.Equals(selectedGateway.gatewayId, gatewayModel.gatewayId))
            {
                PairingDevices = ConvertModel(deviceService.GetPairingDevices());
                ShowAppropriateMessageForGatewayState();
            }
        }
        /// <summary>
        /// Any joining broadcast triggers a full rebuild from the device service; the broadcast
        /// payload itself is not read.
        /// </summary>
        private void OnDeviceJoining(object sender, DevicePairingBroadcast devicePairingBroadcast)
        {
            PairingDevices = ConvertModel(deviceService.GetPairingDevices());
            ShowAppropriateMessageForGatewayState();
        }
        private void CollapseRow(object obj)
        {
            IsRowCollapse = true;
        }

        private void ExpandRow(object obj)
        {
            IsRowCollapse = false;
        }

        /// <summary>
        /// Pushes the video page with the URL and title captured in the constructor.
        /// </summary>
        private async void PlayVideo(object obj)
        {
            await  navigation.PushAsync(new PlayVideoPage(VideoUrl,Title));
        }
    }
}
