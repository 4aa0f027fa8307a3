/*
 * Binding context of the local pairing progress page: while the selected gateway is pairing it
 * counts the pairing time down and lists the joining devices from the newDeviceJoining broadcasts
 * (name, progress, joined or failed). Finish closes the wizard, Restart puts the gateway into
 * pairing again, the tip opens the device's pairing help, and a joined device can be renamed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Acr.UserDialogs;
using ZenriDex.Data.Device;
using ZenriDex.Data.Gateway;
using ZenriDex.Data.MetaTables;
using ZenriDex.Helper;
using ZenriDex.Models.Device;
using ZenriDex.Models.Gateway;
using ZenriDex.Views.Devices.Pairing.Wizard;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices.Pairing.Wizard.LocalDevices
{
    public class AddDeviceWizardLocalDevicesProgressViewModel : ViewModelBaseFody
    {
        /// <summary>Seconds a gateway stays in pairing mode.</summary>
        private const int PairingSeconds = 240;
        private readonly string deviceName;
        private readonly string instructionUrl;
        private readonly IGatewayService gatewayService;
        private readonly IDeviceService deviceService;
        /// <summary>
        /// pairingStarted is the local time the current countdown began. It stays default until
        /// pairing is first seen, and OnViewModelActive uses that to read the gateway state only
        /// once.
        /// </summary>
        private DateTime pairingStarted;
        /// <summary>
        /// active is true between activation and deactivation. Tick returns it, so the one-second
        /// timer ends once the page is left.
        /// </summary>
        private bool active;

        public AddDeviceWizardLocalDevicesProgressViewModel(string deviceName, string instructionUrl)
        {
            this.deviceName = deviceName;
            this.instructionUrl = instructionUrl;
            gatewayService = DependencyService.Get<IGatewayService>();
            deviceService = DependencyService.Get<IDeviceService>();
            MaxProgress = PairingSeconds;
            CloseCommand = new Command(() => Helper.Helper.PopToRootPage());
            FinishCommand = new Command(() => Helper.Helper.PopToRootPage());
            RestartCommand = new Command(Restart);
            // The pairing help opens with the same name and instruction page this view model was
            // given, and with an empty set of headers.
            ShowPairingTipCommand = new Command(() => Helper.Helper.NavigatePage(new AddDeviceWizardPairingHelp(this.deviceName, this.instructionUrl, new Dictionary<string, string>())));
            RenameDeviceCommand = new Command<PairingDeviceItem>(RenameDevice);
            ShowRulesListCommand = new Command<PairingDeviceItem>(item => item.IsTapped = !item.IsTapped);
        }

        public ICommand CloseCommand { get; }
        public ICommand FinishCommand { get; }
        public ICommand RestartCommand { get; }
        public ICommand ShowPairingTipCommand { get; }
        public ICommand RenameDeviceCommand { get; }
        public ICommand ShowRulesListCommand { get; }
        public bool IsPairingInProgress { get; set; }
        public bool CountDownTimerVisible { get; set; }
        public string CountDownTimerText { get; set; }
        public int MaxProgress { get; set; }
        public int Progress { get; set; }
        public string GatewayPairingStatusText { get; set; }
        public bool IsTappingHintVisible { get; set; }
        public List<PairingDeviceItem> PairingDeviceList { get; set; }

        public override void OnViewModelActive(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActive(sender, eventArgs);
            active = true;
            // Both handlers move to the main thread before setting bound properties. The joining
            // broadcast's payload is ignored, because FillDevices reads the whole current list
            // from the device service.
            MessagingCenter.Subscribe<object, DevicePairingBroadcast>(this, Constants.Messages.DEVICE_JOINING, (s, b) => Device.BeginInvokeOnMainThread(FillDevices));
            MessagingCenter.Subscribe<object, GatewayModel>(this, Constants.Messages.CURRENT_GATEWAY_INFO_CHANGED, (s, g) => Device.BeginInvokeOnMainThread(() => SetPairing(g?.pairing == true)));
            // Only the first activation reads the selected gateway; later activations rely on
            // gateway-info broadcasts to start or stop the countdown.
            if (pairingStarted == default)
                SetPairing(gatewayService.GetSelectedGateway()?.pairing == true);
            FillDevices();
        }

        public override void OnViewModelInactive(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactive(sender, eventArgs);
            active = false;
            // The subscriptions are dropped here and made again on the next activation, so the
            // page doesn't react to broadcasts while it isn't shown.
            MessagingCenter.Unsubscribe<object, DevicePairingBroadcast>(this, Constants.Messages.DEVICE_JOINING);
            MessagingCenter.Unsubscribe<object, GatewayModel>(this, Constants.Messages.CURRENT_GATEWAY_INFO_CHANGED);
        }

        private void SetPairing(bool pairing)
        {
            // A new start time and a one-second timer are set only when pairing turns on while no
            // countdown is running, so repeated pairing updates neither reset the clock nor add
            // timers.
            if (pairing && !IsPairingInProgress)
            {
                pairingStarted = DateTime.Now;
                Device.StartTimer(TimeSpan.FromSeconds(1), Tick);
            }
            IsPairingInProgress = pairing;
            CountDownTimerVisible = pairing;
            // Tick runs once straight away to show the current state. If pairing has never
            // started, pairingStarted is default, so the elapsed time is huge and the remaining
            // time clamps to 0.
            Tick();
        }

        private bool Tick()
        {
            // Example: 100 seconds after pairingStarted, left is 240 - 100 = 140, Progress is 100
            // and the text reads 2:20. From 240 seconds on, left stays 0 and the countdown hides.
            var left = Math.Max(0, PairingSeconds - (int)(DateTime.Now - pairingStarted).TotalSeconds);
            Progress = PairingSeconds - left;
            CountDownTimerText = TimeSpan.FromSeconds(left).ToString(@"m\:ss");
            if (left == 0)
                IsPairingInProgress = CountDownTimerVisible = false;
            // Device.StartTimer repeats while the callback returns true, so the timer stops once
            // the countdown ends, pairing turns off or the page goes inactive.
            return active && IsPairingInProgress;
        }

        private void FillDevices()
        {
            // A null list from the device service is treated as no joining devices.
            var devices = deviceService.GetPairingDevices() ?? new List<DevicePairingBroadcast>();
            PairingDeviceList = devices.Select(d => new PairingDeviceItem(d)).ToList();
            IsTappingHintVisible = PairingDeviceList.Count > 0;
            // With no devices the plain pairing text is shown. Otherwise the count is formatted
            // into the localized text; for example, 3 devices fill its first format item with 3.
            GatewayPairingStatusText = PairingDeviceList.Count == 0
                ? Helper.Helper.GetLocalizedString("add_rule_device_home_page_text_pairing")
                : string.Format(Helper.Helper.GetLocalizedString("add_rule_device_home_page_text_pairing_devices_count"), PairingDeviceList.Count);
        }

        private async void Restart()
        {
            await gatewayService.BeginPairAsync();
            // The countdown is shown only after the gateway has been asked to pair. SetPairing
            // starts a fresh clock only when no countdown is running.
            SetPairing(true);
        }

        private async void RenameDevice(PairingDeviceItem item)
        {
            // The prompt shows the current title. Cancelling, or entering only whitespace, leaves
            // the device unchanged.
            var result = await UserDialogs.Instance.PromptAsync(item.Title, null, Helper.Helper.GetLocalizedString("save"), Helper.Helper.GetLocalizedString("cancel"));
            if (!result.Ok || string.IsNullOrWhiteSpace(result.Text))
                return;
            await deviceService.UpdateDevice(item.Id, result.Text);
            item.Title = result.Text;
        }

        /// <summary>A joining device as its progress row shows it (pairState is a percentage or an error word).</summary>
        public class PairingDeviceItem : ViewModelBaseFody
        {
            public PairingDeviceItem(DevicePairingBroadcast device)
            {
                Id = device.id;
                // pairState is parsed with the invariant culture. A number means the device is
                // joining at that percentage; any other text is an error state.
                var joining = double.TryParse(device.pairState, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var percent);
                // The meta table type is looked up only for joining devices that have a rocid; a
                // type that is found becomes the localized title.
                var type = joining && device.rocid != null ? DependencyService.Get<IMetaTablesService>().GetDalrofenMetaTableEntry(device.rocid)?.type : null;
                // Without a type, the title follows the state: "not_approved" gives the
                // not-approved title, any other non-numeric state gives the error title, a
                // percentage below 100 gives joining, and 100 or more gives joined.
                Title = type != null ? Helper.Helper.GetLocalizedString(type, type) : Helper.Helper.GetLocalizedString(!joining ? (device.pairState == "not_approved" ? "add_rule_device_home_page_list_view_device_not_approved_name" : "add_rule_device_home_page_list_view_device_error_name")
                    : percent >= 100 ? "add_rule_device_home_page_list_view_device_joined_name" : "add_rule_device_home_page_list_view_device_joining_name");
                Status = device.status ?? string.Empty;
                // Example: pairState "45" gives progress 0.45, the text 45%, the loading animation
                // and no check mark. "100" gives 1.0 and the check mark. An error word gives a
                // full red bar with the error icon.
                PairingProgress = joining ? percent / 100 : 1;
                PercentageProgress = joining ? $"{percent:0}%" : string.Empty;
                IsPercentageProgressVisible = joining && percent < 100;
                IsLoadingAnimationVisible = joining && percent < 100;
                CheckMarkVisible = joining && percent >= 100;
                ErrorIconVisible = !joining;
                ProgressBarColor = ErrorIconVisible ? Color.Red : Color.Default;
                DeviceImage = Helper.Helper.GetSvgImageSource("list_arrowright.svg");
                TemplateList = new List<RuleTemplateSelectionModel>();
            }

            public string Id { get; }
            public string Title { get; set; }
            public string Status { get; }
            public double PairingProgress { get; }
            public string PercentageProgress { get; }
            public bool IsPercentageProgressVisible { get; }
            public bool IsLoadingAnimationVisible { get; }
            public bool CheckMarkVisible { get; }
            public bool ErrorIconVisible { get; }
            public Color ProgressBarColor { get; }
            public ImageSource DeviceImage { get; }
            public bool IsTapped { get; set; }
            public bool IsRulesPresent => TemplateList.Count > 0;
            public List<RuleTemplateSelectionModel> TemplateList { get; }
        }
    }
}
