/*
 * Drives the gateway advanced settings screen. Each activation lists one row for each radio the
 * selected gateway reports, and choosing a row opens that radio's settings page. When the login
 * response enables gateway OTA, a switch for automatic updates is shown. Its state is read in the
 * background, and each user toggle is written back and reverted if the write fails. A
 * gateway-info-changed subscription is held from activation until deactivation and rebuilds the
 * list when the selected gateway's data changes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenriDex.Data.Gateway;
using ZenriDex.Helper;
using ZenriDex.Models.Gateway;
using ZenriDex.Models.Responses;
using ZenriDex.Views.Gateways;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Gateways
{
    public class AdvancedSettingsViewModel : ViewModelBase
    {
        private IGatewayService gatewayService;
        /// <summary>
        /// Backing field for the switch; values that come from the gateway are written here
        /// directly rather than through the public setter, so they are not sent back as set
        /// requests.
        /// </summary>
        private bool advancedOTAUpdatesToggled;
        private bool advancedOTAUpdatesVisible;
        private string advancedOTAUpdatesSubtitle;
        private List<AdvancedSettingsListModel> listOfAdvancedSettings;

        public AdvancedSettingsViewModel() : base()
        {
            gatewayService = DependencyService.Get<IGatewayService>();
            SelectedItemCommand = new Command<object>(OnProtocolsSelected);
        }

        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);

            // Rows come from whichever gateway the service reports as selected; a null gateway
            // yields an empty list.
            SetSettingsList(gatewayService.GetSelectedGateway());

            // The null-conditional chain leaves otaEnabled null when the login response, data,
            // channel info, gateway or ota block is missing, and a null value hides the OTA switch
            // below.
            var otaEnabled = ((App)Application.Current).State.GetLoginResponse?.data?.channelInfo?.features.gateway?.ota?.enabled;

            if (otaEnabled.HasValue && otaEnabled.Value)
            {
                AdvancedOTAUpdatesVisible = otaEnabled.Value;
                // The fetch runs off the UI thread and is not awaited, so activation returns
                // before the switch state is known.
                _ = Task.Run(async () => {
                    OTAAutoUpgradeResponse otaAutoUpgradeResponse = await gatewayService.GetOTAAutoUpgrade();
                    if (otaAutoUpgradeResponse != null && string.Equals(otaAutoUpgradeResponse.status, "ok"))
                    {
                        // Writing the field instead of the property keeps the loaded state from
                        // triggering OnAdvancedOTAUpdatesChanged, which would send it straight
                        // back.
                        SetProperty(ref advancedOTAUpdatesToggled, Convert.ToBoolean(otaAutoUpgradeResponse.data), nameof(AdvancedOTAUpdatesToggled));
                    }
                    // Runs whether or not the fetch succeeded, so the subtitle matches the
                    // switch's current value.
                    SetAdvancedOTAUpdatesSubTitle();
                });
            }
            else
            {
                AdvancedOTAUpdatesVisible = false;
            }
            //We need to re-set the bottom listView when the selected gateway has changed
            MessagingCenter.Subscribe<object, GatewayModel>(this, Constants.Messages.GATEWAY_INFO_CHANGED, OnGatewayInfoChanged);
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            // Drops the subscription taken in OnViewModelActiveAsync, so a hidden page stops
            // rebuilding its list.
            MessagingCenter.Unsubscribe<object, GatewayModel>(this, Constants.Messages.GATEWAY_INFO_CHANGED);
        }
        public ICommand SelectedItemCommand { get; }

        public bool AdvancedOTAUpdatesToggled
        {
            get { return advancedOTAUpdatesToggled; }
            set
            {
                // Only a real change sends a request; assigning the current value again does
                // nothing.
                if (value != advancedOTAUpdatesToggled)
                {
                    SetProperty(ref advancedOTAUpdatesToggled, value);
                    OnAdvancedOTAUpdatesChanged();
                }

            }
        }

        public bool AdvancedOTAUpdatesVisible
        {
            get { return advancedOTAUpdatesVisible; }
            set
            {
                SetProperty(ref advancedOTAUpdatesVisible, value);
            }
        }

        public string AdvancedOTAUpdatesSubtitle
        {
            get { return advancedOTAUpdatesSubtitle; }
            set
            {
                SetProperty(ref advancedOTAUpdatesSubtitle, value);
            }
        }

        public List<AdvancedSettingsListModel> ListOfAdvancedSettings
        {
            get => listOfAdvancedSettings;
            set => SetProperty(ref listOfAdvancedSettings, value);
        }

        /// <summary>
        /// Shows the busy indicator at once and then navigates on the main thread; NavigateToPage
        /// hides the indicator afterwards.
        /// </summary>
        private void OnProtocolsSelected(object advancedSettingsListModel)
        {
            if (advancedSettingsListModel is AdvancedSettingsListModel)
            {
                DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
                Device.BeginInvokeOnMainThread(() => {
                    NavigateToPage(advancedSettingsListModel as AdvancedSettingsListModel);
                });
            }
        }

        /// <summary>
        /// Sends the requested state, and a thrown exception is logged and handled like a null or
        /// non-ok reply. On failure the field is set to the opposite of the request, which bypasses
        /// the setter so no second request goes out, and an alert is shown. For example, if the
        /// user turns the switch on and the reply status is "error", the switch goes back to off.
        /// </summary>
        private async void OnAdvancedOTAUpdatesChanged()
        {
            // Captured before the await so that the revert uses the value that was actually sent.
            bool requested = AdvancedOTAUpdatesToggled;
            OTAAutoUpgradeResponse otaAutoUpgradeResponse = null;
            try
            {
                otaAutoUpgradeResponse = await gatewayService.SetOTAAutoUpgrade(requested);
            }
            catch (Exception e)
            {
                Helper.Helper.Log($"SetOTAAutoUpgrade - {e}");
            }
            if (otaAutoUpgradeResponse == null || !string.Equals(otaAutoUpgradeResponse.status, "ok"))
            {
                SetProperty(ref advancedOTAUpdatesToggled, !requested, nameof(AdvancedOTAUpdatesToggled));
                Helper.Helper.showAlert(Helper.Helper.GetLocalizedString("error"), Helper.Helper.GetLocalizedString("advanced_setting_OTA_subtitle_when_automatic_updates_error"),
                                        Helper.Helper.GetLocalizedString("ok"));
            }
            SetAdvancedOTAUpdatesSubTitle();
        }
        private void SetAdvancedOTAUpdatesSubTitle()
        {
            AdvancedOTAUpdatesSubtitle = AdvancedOTAUpdatesToggled ? Helper.Helper.GetLocalizedString("advanced_setting_OTA_subtitle_when_automatic_updates_enabled") : Helper.Helper.GetLocalizedString("advanced_setting_OTA_subtitle_when_automatic_updates_disabled");
        }

        /// <summary>
        /// Builds a fresh list and assigns it whole instead of editing it in place. Rows are added
        /// in the order ZigBee, Z-Wave, WiFi for each of zigbee, zwave and wireless that has a
        /// value. For example, if zigbee and wireless are set and zwave is null, the list has two
        /// rows: ZigBee, then WiFi.
        /// </summary>
        private void SetSettingsList(GatewayModel gateway)
        {
            var newListOfAdvancedSettings = new List<AdvancedSettingsListModel>();
            //zigbee
            if (gateway != null)
            {
                if (gateway.zigbee.HasValue)
                {
                    newListOfAdvancedSettings.Add(new AdvancedSettingsListModel
                    {
                        Visibility = true,
                        SettingsName = Helper.Helper.GetLocalizedString("advanced_settings_ZigBee")
                    });
                }
            }
            //zwave
            if (gateway != null)
            {
                if (gateway.zwave.HasValue)
                {
                    newListOfAdvancedSettings.Add(new AdvancedSettingsListModel
                    {
                        Visibility = true,
                        SettingsName = Helper.Helper.GetLocalizedString("advanced_settings_ZWave")
                    });
                }
            }

            if (gateway != null)
            {
                if (gateway.wireless.HasValue)
                {
                    newListOfAdvancedSettings.Add(new AdvancedSettingsListModel
                    {
                        Visibility = true,
                        SettingsName = Helper.Helper.GetLocalizedString("advanced_settings_WiFi")
                    });
                }
            }

            ListOfAdvancedSettings = newListOfAdvancedSettings;

            // Each rebuild also refreshes the OTA subtitle from the current switch value.
            SetAdvancedOTAUpdatesSubTitle();
        }

        /// <summary>
        /// A message can carry any gateway; the list is rebuilt from the message's gateway only
        /// when its ID matches the selected gateway in app state.
        /// </summary>
        private void OnGatewayInfoChanged(object obj, GatewayModel gateway)
        {
            GatewayModel selectedGateway = ((App)Application.Current).State.SelectedGateway;
            if (selectedGateway.gatewayId == gateway.gatewayId)
            {
                SetSettingsList(gateway);
            }
        }

        /// <summary>
        /// Finds the row's page by its localized name, the same strings SetSettingsList used. A
        /// name that matches none opens nothing, but the indicator is still hidden.
        /// </summary>
        private void NavigateToPage(AdvancedSettingsListModel item)
        {
            if (item.SettingsName == Helper.Helper.GetLocalizedString("advanced_settings_ZigBee"))
            {
                Helper.Helper.NavigatePage(new ZigBeeSettingsPage());
            }
            else if (item.SettingsName == Helper.Helper.GetLocalizedString("advanced_settings_ZWave"))
            {
                Helper.Helper.NavigatePage(new ZWaveSettingsPage());
            }
            else if (item.SettingsName == Helper.Helper.GetLocalizedString("advanced_settings_WiFi"))
            {
                Helper.Helper.NavigatePage(new WifiSettingsPage());
            }
            HideIndicator();
        }
    }
}
