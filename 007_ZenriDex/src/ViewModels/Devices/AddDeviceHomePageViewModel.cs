/*
 * Shows the devices currently joining the selected gateway and a status line describing whether
 * that gateway is in pairing mode. The constructor and each activation reload the pairing list
 * from the device service and then recompute the status text. While the page is active, it
 * subscribes to gateway-change and device-joining messages, which trigger the same reload. It
 * unsubscribes again on deactivation. The add button asks the gateway service to begin pairing,
 * and the instructions link navigates to the grouped device-instructions page.
 */
using ZenriDex.ViewModels.Devices.Pairing.UIModels;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Acr.UserDialogs;
using ZenriDex.Controls.Models;
using ZenriDex.Data.Device;
using ZenriDex.Data.Gateway;
using ZenriDex.Data.MetaTables;
using ZenriDex.Helper;
using ZenriDex.Models.Device;
using ZenriDex.Models.Gateway;
using ZenriDex.Models.Responses;
using ZenriDex.Views.Devices;
using Xamarin.Forms;
using Span = ZenriDex.Controls.Models.Span;

namespace ZenriDex.ViewModels.Devices
{
    public class AddDeviceHomePageViewModel : ViewModelBase
    {
        string gatewayText;
        INavigation navigation;
        IDeviceService deviceService;
        IGatewayService gatewayService;
        IMetaTablesService metaTablesService;
        IList<PairingDeviceModel> pairingDevices;

        System.Threading.CancellationTokenSource cancelSrc;

        public AddDeviceHomePageViewModel(INavigation navigation)
        {
            this.navigation = navigation;

            IList<Span> spans = new List<Span>();
            // A single clickable span carries the localized link text, and
            // OnInstructionsLinkClicked is its click handler.
            spans.Add(new Span(Helper.Helper.GetLocalizedString("add_device_home_page_instrusctions_link"), null, OnInstructionsLinkClicked, Helper.Helper.GetLocalizedString("add_device_home_page_instrusctions_link")));
            Text = spans;

            AddDeviceCommand = new Command(AddDeviceClickedAsync);

            deviceService = DependencyService.Get<IDeviceService>();
            gatewayService = DependencyService.Get<IGatewayService>();
            metaTablesService = DependencyService.Get<IMetaTablesService>();

            // PairingDevices must be assigned before the status message is computed, because the
            // message reads the device count from the same backing field.
            PairingDevices = ConvertModel(deviceService.GetPairingDevices());
            ShowAppropriateMessageForGatewayState(gatewayService.GetSelectedGateway());
        }

        public string GatewayText { get { return this.gatewayText; } set { SetProperty(ref this.gatewayText, value); } }

        public IList<PairingDeviceModel> PairingDevices { get { return this.pairingDevices; } set { SetProperty(ref this.pairingDevices, value); } }

        /// <summary>
        /// List of Spans for displaying the instructions link
        /// </summary>
        public IList<Span> Text { get; set; }

        /// <summary>
        /// Command to execute when the user clicks the add device button
        /// </summary>
        public ICommand AddDeviceCommand { get; set; }

        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            PairingDevices = ConvertModel(deviceService.GetPairingDevices());
            ShowAppropriateMessageForGatewayState(gatewayService.GetSelectedGateway());

            // Subscriptions are made on activation and removed in OnViewModelInactiveAsync, so
            // messages only refresh the page while it is active and repeated activations do not
            // stack handlers.
            MessagingCenter.Subscribe<object, GatewayModel>(this, Constants.Messages.GATEWAY_INFO_CHANGED, OnGatewayInfoChanged);
            MessagingCenter.Subscribe<object, DevicePairingBroadcast>(this, Constants.Messages.DEVICE_JOINING, OnDeviceJoining);
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
            MessagingCenter.Unsubscribe<object, GatewayModel>(this, Constants.Messages.GATEWAY_INFO_CHANGED);
            MessagingCenter.Unsubscribe<object, DevicePairingBroadcast>(this, Constants.Messages.DEVICE_JOINING);
        }

        // When Gateway Info Changed
        void OnGatewayInfoChanged(object sender, GatewayModel gatewayModel)
        {
            // Only a change to the currently selected gateway refreshes the list. The message's
            // own model, not a fresh lookup, decides the pairing text.
            if (String.Equals(gatewayService.GetSelectedGateway().gatewayId, gatewayModel.gatewayId))
            {
                PairingDevices = ConvertModel(deviceService.GetPairingDevices());
                ShowAppropriateMessageForGatewayState(gatewayModel);
            }
        }

        void OnDeviceJoining(object sender, DevicePairingBroadcast devicePairingBroadcast)
        {
            PairingDevices = ConvertModel(deviceService.GetPairingDevices());
            ShowAppropriateMessageForGatewayState(gatewayService.GetSelectedGateway());
        }

        /// <summary>
        /// Each broadcast becomes a row model. A numeric pairState is treated as progress in
        /// percent, and any other value is treated as a status word.
        /// </summary>
        IList<PairingDeviceModel> ConvertModel(IList<DevicePairingBroadcast> pairingDevicesBroadcasted)
        {
            String deviceName;
            double pairState;
            GetTableData getTableData;
            PairingDeviceModel tempPairingDevice;
            IList<PairingDeviceModel> tempPairingDevices = new List<PairingDeviceModel>();

            foreach (DevicePairingBroadcast device in pairingDevicesBroadcasted)
            {
                // If parsing fails, pairState is left at 0. Such rows still get a progress of 0
                // and the text "0%", but the image, progress bar and percentage are all hidden.
                bool IsDevicePairedPairedImageVisible = Double.TryParse(device.pairState, out pairState);

                if (!IsDevicePairedPairedImageVisible)
                {
                    // Only the exact text "not_approved" gets the not-approved name; every other
                    // non-numeric state gets the error name.
                    if (String.Equals(device.pairState, "not_approved"))
                    {
                        deviceName = Helper.Helper.GetLocalizedString("add_rule_device_home_page_list_view_device_not_approved_name");
                    }
                    else
                    {
                        deviceName = Helper.Helper.GetLocalizedString("add_rule_device_home_page_list_view_device_error_name");
                    }
                }
                else
                {
                    // A device with a rocid takes its display name from the meta table entry's
                    // pairing_name. Without one, exactly 100 means joined and any other number
                    // means still joining.
                    if (device.rocid != null)
                    {
                        getTableData = metaTablesService.GetDalrofenMetaTableEntry(device.rocid);
                        deviceName = Helper.Helper.GetLocalizedString(getTableData.pairing_name, getTableData.pairing_name);
                    }
                    else
                    {
                        if (pairState == 100d)
                        {
                            deviceName = Helper.Helper.GetLocalizedString("add_rule_device_home_page_list_view_device_joined_name");
                        }
                        else
                        {
                            deviceName = Helper.Helper.GetLocalizedString("add_rule_device_home_page_list_view_device_joining_name");
                        }
                    }
                }

                tempPairingDevice = new PairingDeviceModel()
                {
                    DeviceName = deviceName,
                    PairingProgress = pairState / 100d,
                    IsDevicePairedPairedImageVisible = IsDevicePairedPairedImageVisible,
                    IsPairingProgressVisible = IsDevicePairedPairedImageVisible,
                    PercentageProgress = pairState + "%",
                    IsPercentageProgressVisible = IsDevicePairedPairedImageVisible,
                };

                tempPairingDevices.Add(tempPairingDevice);
            }
            return tempPairingDevices;
        }

        /// <summary>
        /// The command runs this as async void, so any exception from BeginPairAsync is caught here
        /// and shown as a localized alert instead of escaping.
        /// </summary>
        async void AddDeviceClickedAsync(object obj)
        {
            try
            {
                await gatewayService.BeginPairAsync();
            }
            catch (Exception)
            {
                await UserDialogs.Instance.AlertAsync(Helper.Helper.GetLocalizedString("error_being_pair_failed"), Helper.Helper.GetLocalizedString("add_rule_device_home_page_list_view_device_error_name"), Helper.Helper.GetLocalizedString("ok"), cancelSrc?.Token);
            }
        }

        void OnInstructionsLinkClicked(object sender, SpanClickEventArgs eventArgs)
        {
            navigation.PushAsync(new AddDeviceDeviceListForInstructionsPage());
        }

        /// <summary>
        /// Depends on pairingDevices already holding the current list. When the gateway is pairing
        /// with, for example, 3 rows, the count is formatted into the localized template as {0} =
        /// 3. With no rows it shows the plain pairing text, and when the gateway is not pairing it
        /// shows the not-pairing text.
        /// </summary>
        void ShowAppropriateMessageForGatewayState(GatewayModel gatewayModel)
        {
            if (gatewayModel.pairing)
            {
                if (pairingDevices.Count == 0)
                {
                    GatewayText = Helper.Helper.GetLocalizedString("add_rule_device_home_page_text_pairing");
                }
                else
                {
                    GatewayText = String.Format(Helper.Helper.GetLocalizedString("add_rule_device_home_page_text_pairing_devices_count"), pairingDevices.Count);
                }
            }
            else
            {
                GatewayText = Helper.Helper.GetLocalizedString("add_rule_device_home_page_text_not_pairing");
            }
        }
    }
}
