/*
 * View model for a wizard page that shows one local device category before pairing it. The
 * constructor wires the page's commands and resolves the gateway and theme services. While the
 * page is active, gateway-change messages and theme changes are handled, and UpdateHintState
 * recomputes the hints, the chosen owned physical gateway and whether pairing is allowed.
 * BeginPairing uses that gateway, or else the currently selected one, to start pairing mode if
 * needed, then opens the progress page. OnViewModelActive and OnViewModelInactive must stay paired
 * so the subscriptions are removed.
 */
using ZenriDex.Analytics;
using ZenriDex.Data.Gateway;
using ZenriDex.Helper;
using ZenriDex.Manager.Theme;
using ZenriDex.Models.Gateway;
using ZenriDex.ViewModels.Devices.Pairing.UIModels;
using ZenriDex.Views;
using ZenriDex.Views.Devices;
using ZenriDex.Views.Devices.Pairing.Wizard;
using ZenriDex.Views.Devices.Pairing.Wizard.LocalDevices;
using ZenriDex.Views.Gateways;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices.Pairing.Wizard.LocalDevices
{
    public class AddDeviceWizardLocalDeviceDetailsViewModel : ViewModelBaseFody
    {
        IThemeManager _themeManager;
        IGatewayService gatewayService;

        private FormattedString _switchHubHint;
        private FormattedString _virutalGatewayHubHint;
        /// <summary>
        /// Backing field for IsMultipleOwnedGatewaysPresent; UpdateHintState sets it true only when
        /// more than one owned physical gateway is counted, and false in the no-gateway and
        /// virtual-gateway branches.
        /// </summary>
        public bool _isMultipleOwnedGatewaysPresent;
        private bool _isSwitchHubHintVisible;
        private bool _isVirtualGatewayHintVisible;
        bool isPairingButtonEnabled;
        private ImageSource _deviceCategoryIcon;

        /// <summary>
        /// The commands created here only run after construction, so resolving gatewayService and
        /// _themeManager at the end is enough for them.
        /// </summary>
        public AddDeviceWizardLocalDeviceDetailsViewModel(DevicePairingInstructionModel devicePairingInstructionModel)
        {
            DevicePairingInstructionModel = devicePairingInstructionModel;
            DeviceCategoryIcon = devicePairingInstructionModel.DeviceCategoryIcon;
            // Command runs this lambda without awaiting it, so BeginPairing catches its own
            // exceptions and shows an alert.
            BeginPairCommand = new Command(async () =>
            {
                await BeginPairing();
            });
            ShowDeviceParingHelpCommand = new Command(ShowDeviceParingHelp);
            CloseCommand = new Command(() =>
            {
                Helper.Helper.PopToRootPage();
            });
            SelectGatewayForAddDeviceCommand = new Command(SelectGatewayForAddDevice);
            OpenConnectGatewayToHomeCommand = new Command(() =>
            {
                Helper.Helper.NavigatePage(new AddGatewayHelpPage(Helper.Helper.GetDefaultHub()));
            });
            CategoryName = Helper.Helper.GetLocalizedString(devicePairingInstructionModel.PairingCategory);
            // UpdateHintState calls this service without a null check, so it must resolve before
            // the page becomes active.
            gatewayService = DependencyService.Get<IGatewayService>();
            _themeManager = DependencyService.Get<IThemeManager>();
        }

        public Command BeginPairCommand { get; }
        public Command OpenConnectGatewayToHomeCommand { get; }
        public Command CloseCommand { get; }
        public Command ShowDeviceParingHelpCommand { get; }
        public GatewayModel SelectedGatewayModel { get; set; }
        public Command SelectGatewayForAddDeviceCommand { get; }
        public DevicePairingInstructionModel DevicePairingInstructionModel { get; }
        public string CategoryName { get; }

        public FormattedString SwitchHubHint
        {
            get => _switchHubHint;
            set
            {
                SetProperty(ref _switchHubHint, value);
            }
        }

        public FormattedString VirutalGatewayHubHint
        {
            get => _virutalGatewayHubHint;
            set
            {
                SetProperty(ref _virutalGatewayHubHint, value);
            }
        }

        public bool IsMultipleOwnedGatewaysPresent
        {
            get => _isMultipleOwnedGatewaysPresent;
            set
            {
                SetProperty(ref _isMultipleOwnedGatewaysPresent, value);
            }
        }

        public bool IsSwitchHubHintVisible
        {
            get => _isSwitchHubHintVisible;
            set
            {
                SetProperty(ref _isSwitchHubHintVisible, value);
            }
        }

        public bool IsVirtualGatewayHintVisible
        {
            get => _isVirtualGatewayHintVisible;
            set
            {
                SetProperty(ref _isVirtualGatewayHintVisible, value);
            }
        }

        public bool IsPairingButtonEnabled
        {
            get => isPairingButtonEnabled;
            set
            {
                SetProperty(ref isPairingButtonEnabled, value);
            }
        }

        public ImageSource DeviceCategoryIcon
        {
            get => _deviceCategoryIcon;
            set
            {
                SetProperty(ref _deviceCategoryIcon, value);
            }
        }

        /// <summary>
        /// Subscribes before the first UpdateHintState call, so a gateway change arriving
        /// afterwards also refreshes the hints.
        /// </summary>
        public override void OnViewModelActive(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActive(sender, eventArgs);
            // UpdateHintState has an (object, GatewayModel) signature with defaults, so it serves
            // both as this callback and as the direct call below; it ignores both arguments.
            MessagingCenter.Subscribe<object, GatewayModel>(this, Constants.Messages.GATEWAYS_CHANGED, UpdateHintState);

            if (_themeManager != null)
            {
                _themeManager.ThemeChanged += OnThemeChanged;
            }

            UpdateHintState();
            DependencyService.Get<IAnalytics>().TrackLocalDeviceDetailsPageLoad(DevicePairingInstructionModel.Name);
        }

        /// <summary>
        /// Mirrors OnViewModelActive; without it an inactive page keeps reacting to gateway
        /// messages, and the theme manager keeps a reference to this instance.
        /// </summary>
        public override void OnViewModelInactive(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactive(sender, eventArgs);
            MessagingCenter.Unsubscribe<object, GatewayModel>(this, Constants.Messages.GATEWAYS_CHANGED);

            if (_themeManager != null)
            {
                _themeManager.ThemeChanged -= OnThemeChanged;
            }
        }

        private void OnThemeChanged(object sender, EventArgs e)
        {
            // Rebuilds the icon key from the category, so a category value X loads the themed
            // image "pdc_X" and replaces the icon taken from the model in the constructor.
            DeviceCategoryIcon = Helper.Helper.GetThemeImage($"pdc_{DevicePairingInstructionModel.Category}");
        }

        /// <summary>
        /// Does nothing while pairing is disabled; otherwise it opens the help page with the
        /// localized device name, the instruction URL and an empty dictionary.
        /// </summary>
        void ShowDeviceParingHelp()
        {
            if (IsPairingButtonEnabled)
            {
                DependencyService.Get<IAnalytics>().TrackLocalDeviceDetailsHelpClicked();
                Helper.Helper.NavigatePage(new AddDeviceWizardPairingHelp(Helper.Helper.GetLocalizedString(DevicePairingInstructionModel.Name), DevicePairingInstructionModel.InstructionURL, new System.Collections.Generic.Dictionary<string, string>()));
            }
        }

        /// <summary>
        /// With pairing enabled this opens the gateway picker as a modal inside its own
        /// NavigationPage; with pairing disabled it sends the user to the add-gateway help page for
        /// the default hub instead.
        /// </summary>
        private void SelectGatewayForAddDevice()
        {
            if (IsPairingButtonEnabled)
            {
                Helper.Helper.LaunchModalPage(new NavigationPage(new SelectGatewayForAddDevicePage()), false, false);
            }
            else
            {
                Helper.Helper.NavigatePage(new AddGatewayHelpPage(Helper.Helper.GetDefaultHub()));
            }
        }

        private void ClosePagesToStart()
        {
        }

        /// <summary>
        /// The virtual-gateway check runs last, so it can override IsPairingButtonEnabled. For
        /// example, a local category with a selected gateway whose sku is "virtual_gateway" first
        /// gets true in the else branch below, then false in the virtual-gateway block. With sku
        /// "tuya" and two owned physical gateways, a gateway is chosen, the multiple flag is set
        /// and the hint names that gateway.
        /// </summary>
        private void UpdateHintState(object obj = null, GatewayModel gatewayInfoResponse = null)
        {
            // The count with argument false decides whether a physical gateway exists at all; the
            // multiple-gateway test below uses the count with argument true.
            bool isOwnedPhysicalGatewayAvailable = Helper.Constants.PairingDeviceCategoryConstants.IsLocalDevice(DevicePairingInstructionModel.Category) && gatewayService.GetOwnedPhysicalGatewayCount(false) > 0;
            IsSwitchHubHintVisible = string.Equals(gatewayService.GetSelectedGateway()?.sku, "tuya") && Helper.Constants.PairingDeviceCategoryConstants.IsLocalDevice(DevicePairingInstructionModel.Category);
            if (IsSwitchHubHintVisible)
            {
                FormattedString hintText = new FormattedString();
                if (isOwnedPhysicalGatewayAvailable)
                {
                    // An earlier choice, for example one set by the picker, is kept; the first
                    // owned physical gateway is chosen only when nothing is set.
                    if (SelectedGatewayModel == null)
                    {
                        SelectFirstOwnedPhysicalGateway();
                    }
                    if (gatewayService.GetOwnedPhysicalGatewayCount(true) > 1)
                    {
                        IsMultipleOwnedGatewaysPresent = true;
                        // Raises CanExecuteChanged so controls bound to the picker command
                        // re-query it.
                        SelectGatewayForAddDeviceCommand.ChangeCanExecute();
                        hintText.Spans.Add(new Span
                        {
                            Text = string.Format(Helper.Helper.GetLocalizedString("pairing_hint_gateway"), SelectedGatewayModel.name)
                        });
                    }
                    else
                    {
                        hintText.Spans.Add(new Span
                        {
                            Text = string.Format(Helper.Helper.GetLocalizedString("pairing_hint_gateway"), SelectedGatewayModel.name)
                        });
                    }
                    IsPairingButtonEnabled = true;
                } else {
                    IsMultipleOwnedGatewaysPresent = false;
                    hintText.Spans.Add(new Span
                        {
                            Text = Helper.Helper.GetLocalizedString("pairing_hint_no_gateway_available")
                        });
                    IsPairingButtonEnabled = false;
                }
                
                SwitchHubHint = hintText;
            }
            else
            {
                // Other gateways, or non-local categories, need no switch-hub hint and may pair
                // directly.
                IsPairingButtonEnabled = true;                        
            }

            IsVirtualGatewayHintVisible = string.Equals(gatewayService.GetSelectedGateway()?.sku, "virtual_gateway") && Helper.Constants.PairingDeviceCategoryConstants.IsLocalDevice(DevicePairingInstructionModel.Category);
            if (IsVirtualGatewayHintVisible)
            {
                FormattedString hintText = new FormattedString();
                IsMultipleOwnedGatewaysPresent = false;
                hintText.Spans.Add(new Span
                {
                    Text = Helper.Helper.GetLocalizedString("device_pairing_page_physical_gateway_hint")
                });
                IsPairingButtonEnabled = false;
                VirutalGatewayHubHint = hintText;
            }
        }

        /// <summary>
        /// Keeps gateways the user owns that are neither "tuya" sku nor "virtual_gateway" kind.
        /// Ordering by a descending bool puts reachable ones first, and LINQ ordering is stable, so
        /// [A unreachable, B online] yields B, while [B, C] both reachable yields B. The result is
        /// null when nothing matches.
        /// </summary>
        void SelectFirstOwnedPhysicalGateway()
        {
            SelectedGatewayModel = gatewayService.GetGateways()
                .Where(x => x.level == "owner" && x.sku != "tuya" && x.kind != "virtual_gateway")
                .OrderByDescending(x => x.status != "unreachable")
                .FirstOrDefault();
        }

        /// <summary>
        /// An explicit SelectedGatewayModel is made the selected gateway first; otherwise the
        /// gateway already selected in the service is used. Pairing mode starts only when the
        /// gateway's pairing flag is false, so a gateway already pairing is not restarted.
        /// </summary>
        public async Task BeginPairing()
        {
            try
            {
                DependencyService.Get<IAnalytics>().TrackLocalDeviceDetailsAddDeviceButtonClicked();
                if (SelectedGatewayModel != null)
                {
                    await gatewayService.SelectGatewayAsync(SelectedGatewayModel.gatewayId, true);
                    // This reads the flag on the model captured earlier; it is not re-read after
                    // SelectGatewayAsync.
                    if (!SelectedGatewayModel.pairing)
                    {
                        DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
                        await gatewayService.BeginPairAsync();
                        HideIndicator();
                    }
                }
                else
                {
                    // If no gateway is selected, no pairing call is made, but the navigation below
                    // still happens.
                    var gatewaySelected = gatewayService?.GetSelectedGateway();
                    if (gatewaySelected != null && !gatewaySelected.pairing)
                    {
                        DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
                        await gatewayService.BeginPairAsync();
                        HideIndicator();
                    }
                }
                // Reached on every path that does not throw, whether or not pairing was started
                // here.
                Helper.Helper.NavigatePage(new AddDeviceWizardLocalDevicesProgress(Helper.Helper.GetLocalizedString(DevicePairingInstructionModel.Name), DevicePairingInstructionModel.InstructionURL));
            }
            catch (Exception)
            {
                // An exception from BeginPairAsync skips the HideIndicator call after it, so it is
                // hidden here; no navigation happens after a failure.
                HideIndicator();
                await Helper.Helper.ShowAlertDialogAsync(Helper.Helper.GetLocalizedString("add_rule_device_home_page_list_view_device_error_name"), Helper.Helper.GetLocalizedString("error_being_pair_failed"), Helper.Helper.GetLocalizedString("ok"));
            }
        }
    }
}
