/*
 * Backs the gateway Wi-Fi settings page. It shows whether the selected gateway's wireless radio is
 * on, lets the user switch it on or off, and lets them pick a channel from the list the gateway
 * reports. On activation it subscribes to gateway-change messages and then loads state in a
 * background task. Until that load finishes, isPageLoaded stops SwitchEnabled changes from being
 * sent to the gateway. ToggleWifi asks for confirmation before switching off, and isBtnNoClicked
 * keeps the revert after a declined dialog from sending a request. Failures show through
 * MessageVisibility.
 */
using ZenriDex.Controls.BottomSheetControl;
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views;
using ZenriDex.Data.Gateway;
using ZenriDex.Helper;
using static ZenriDex.Helper.Constants;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Gateways
{
    public class WifiSettingsPageViewModel : ViewModelBase
    {
        /// <summary>
        /// The log name comes from the executing class file, and each catch block in this class
        /// writes its exception message here to the ViewmodeLogs target.
        /// </summary>
        private ILogger logger = DependencyService.Get<ILogManager>().GetLog(LogFileNameHelper.GetExecutingClassFileName());
        private readonly IGatewayService gatewayService = DependencyService.Get<IGatewayService>();
        /// <summary>
        /// Stays false until the first GetWifiChannels run ends, on success or exception, so the
        /// initial SwitchEnabled assignment there does not call ToggleWifi. Nothing here resets it
        /// to false.
        /// </summary>
        private bool isPageLoaded;

        public WifiSettingsPageViewModel()
        {
            ChannelCommand = new Command(OnChannelClicked);
        }
        /// <summary>
        /// The subscription is made before the load starts and is paired with the Unsubscribe in
        /// OnViewModelInactiveAsync.
        /// </summary>
        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            MessagingCenter.Subscribe<object, Models.Gateway.GatewayModel>(this, Messages.GATEWAY_INFO_CHANGED, OnGatewayInfoChanged);
            GetWifiChannels();
        }
        /// <summary>
        /// Ignores messages for any gateway other than the selected one. Writing the backing field
        /// through SetProperty notifies the view but skips the SwitchEnabled setter, so a change
        /// reported by the gateway itself sends no ToggleWifi request.
        /// </summary>
        private void OnGatewayInfoChanged(object arg1, Models.Gateway.GatewayModel gatewayModel)
        {
            if (string.Equals(gatewayService.GetSelectedGateway()?.gatewayId, gatewayModel.gatewayId))
            {
                SetProperty(ref switchEnabled, gatewayService.GetSelectedGateway().wireless.GetValueOrDefault(false), nameof(SwitchEnabled));
                UpdateControls();
            }
        }
        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
            MessagingCenter.Unsubscribe<object, Models.Gateway.GatewayModel>(this, Messages.GATEWAY_INFO_CHANGED);
        }
        public ICommand ChannelCommand { get; }

        /// <summary>
        /// Stays null until the gateway returns a non-empty channel list; OnChannelClicked treats
        /// null as no list being available.
        /// </summary>
        private List<string> listOfChannels;
        public List<string> ListOfChannels
        {
            get => listOfChannels;
            set => SetProperty(ref listOfChannels, value);
        }

        /// <summary>
        /// Compared by plain string equality with the picker captions, both when marking the
        /// current item and when deciding whether a pick is new.
        /// </summary>
        private string selectedChannel;
        public string SelectedChannel
        {
            get => selectedChannel;
            set => SetProperty(ref selectedChannel, value);
        }

        /// <summary>
        /// Shown after any failed load, channel write or toggle; only GetWifiChannels clears it.
        /// </summary>
        private bool messageVisibility;
        public bool MessageVisibility
        {
            get => messageVisibility;
            set => SetProperty(ref messageVisibility, value);
        }

        /// <summary>
        /// UpdateControls keeps this equal to the switch state, so the bound controls show only
        /// while Wi-Fi is on.
        /// </summary>
        bool isControlVisible;
        public bool IsControlVisible
        {
            get => isControlVisible;
            set => SetProperty(ref isControlVisible, value);
        }

        bool switchEnabled;
        public bool SwitchEnabled
        {
            get => switchEnabled;
            // Assigning the same value does nothing. A real change raises PropertyChanged and,
            // once the page has loaded, sends the new state to the gateway through ToggleWifi.
            set
            {
                if (switchEnabled != value)
                {
                    SetProperty(ref switchEnabled, value);
                    if (isPageLoaded)
                    {
                        ToggleWifi();
                    }
                }
            }
        }

        string status;
        public string Status
        {
            get => status;
            set => SetProperty(ref status, value);
        }

        /// <summary>
        /// Wraps each channel in a BottomSheetModel, marks the current one with the selected icon,
        /// and opens a picker. Only a non-null result whose caption differs from the current
        /// channel is saved.
        /// </summary>
        private async void OnChannelClicked(object obj)
        {
            ObservableCollection<BottomSheetModel<string>> observableChannels = new ObservableCollection<BottomSheetModel<string>>();

            // The list is null while loading or after a failed load, and it is only ever assigned
            // when non-empty, so the picker never opens with an empty list.
            if (ListOfChannels == null)
            {
                return;
            }
            foreach (string channel in ListOfChannels)
            {
                observableChannels.Add(new BottomSheetModel<string>
                {
                    Caption = channel
                });
            }
            // Example: with channels 1, 6 and 11 and SelectedChannel "6", only the second item
            // gets the selected icon.
            observableChannels.ToList().ForEach(item => {
                if (string.Equals(item.Caption, SelectedChannel))
                {
                    item.SelectedIconVisibility = true;
                }
            });
            string title = Helper.Helper.GetLocalizedString("select_wifi_channel_title");
            string buttonText = Helper.Helper.GetLocalizedString("save");
            BottomSheetModel<string> response = await BottomSheetControl.DisplayBottomSheet(new PickerPresenter(title, observableChannels, buttonText, true, true)) as BottomSheetModel<string>;
            if (response != null && response != null && !string.Equals(response.Caption, SelectedChannel))
            {
                SelectedChannel = response.Caption;
                SetWifiChannels();
            }
        }
        /// <summary>
        /// Runs in the background. It first syncs the switch from the cached gateway, then asks for
        /// the available channels and, only if that list is non-empty, for the current channel. A
        /// non-ok status, an empty list or an empty current channel each show the message instead.
        /// </summary>
        private void GetWifiChannels()
        {
            Task.Run(async () =>
            {
                try
                {
                    // A missing gateway or a null wireless value both count as off. On the first
                    // load isPageLoaded is false, so this sends nothing. On later activations it
                    // is already true, so a differing cached value goes through ToggleWifi.
                    SwitchEnabled = gatewayService.GetSelectedGateway() != null ? gatewayService.GetSelectedGateway().wireless.GetValueOrDefault(false) : false;
                    UpdateControls();
                    MessageVisibility = false;
                    DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
                    AvailableWifiChannelsResponse availableWifiChannelsResponse = await gatewayService.CallAvailableWifiChannelsRequestAsync();
                    if (availableWifiChannelsResponse != null && string.Equals(availableWifiChannelsResponse.status, "ok"))
                    {
                        if (availableWifiChannelsResponse.data?.Count > 0)
                        {
                            // Assigned only when the gateway returned at least one channel.
                            ListOfChannels = new List<string>();
                            ListOfChannels.AddRange(availableWifiChannelsResponse.data);
                            
                            WifiChannelResponse wifiChannelResponse = await gatewayService.GetWifiChannelRequestAsync();
                            if (wifiChannelResponse != null && string.Equals(wifiChannelResponse.status, "ok") && !string.IsNullOrEmpty(wifiChannelResponse.data))
                            {
                                var data = wifiChannelResponse.data;
                                // The read value is also copied into the shared
                                // Helper.Constants.Gateway.Actions slot, which SetWifiChannels
                                // updates again after a successful write.
                                Helper.Constants.Gateway.Actions.SelectedWifiChannel = data;
                                SelectedChannel = data;
                            }
                            else
                            {
                                MessageVisibility = true;
                            }
                        }
                        else
                        {
                            MessageVisibility = true;
                        }
                    }
                    else
                    {
                        MessageVisibility = true;
                    }
                    // isPageLoaded becomes true on both the success path and the catch path, so
                    // the switch sends toggles even after a failed load.
                    HideIndicator();
                    isPageLoaded = true;
                }
                catch (Exception exception)
                {
                    logger.Error("Exception: " + exception.Message, LogsToWrite.ViewmodeLogs);
                    HideIndicator();
                    MessageVisibility = true;
                    isPageLoaded = true;
                }
            });
        }
        
        /// <summary>
        /// Does nothing for an empty selection. The shared SelectedWifiChannel changes only if the
        /// gateway answers ok with non-empty data, while SelectedChannel keeps the picked value
        /// either way.
        /// </summary>
        private void SetWifiChannels()
        {
            if(!string.IsNullOrEmpty(SelectedChannel))
            {
                Task.Run(async () =>
                {
                    try
                    {
                        DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
                        WifiChannelResponse wifiChannelResponse = await gatewayService.SetWifiChannelRequestAsync(SelectedChannel);
                        if (wifiChannelResponse != null && string.Equals(wifiChannelResponse.status, "ok") && !string.IsNullOrEmpty(wifiChannelResponse.data))
                        {
                            Helper.Constants.Gateway.Actions.SelectedWifiChannel = SelectedChannel;
                        }
                        else
                        {
                            MessageVisibility = true;
                        }
                        HideIndicator();
                    }
                    catch (Exception exception)
                    {
                        // Unlike the non-ok path, an exception here only logs and hides the
                        // indicator and does not show the message.
                        logger.Error("Exception: " + exception.Message, LogsToWrite.ViewmodeLogs);
                        HideIndicator();
                    }
                });
            }
        }

        /// <summary>
        /// Reads the backing field, not the property. Both branches set IsControlVisible to the
        /// switch state; only the localized Status text differs.
        /// </summary>
        private void UpdateControls()
        {
            if (switchEnabled)
            {
                Status = Helper.Helper.GetLocalizedString("enabled");
                IsControlVisible = switchEnabled;
            }
            else
            {
                Status = Helper.Helper.GetLocalizedString("disabled");
                IsControlVisible = switchEnabled;
            }
        }

        /// <summary>
        /// Runs after SwitchEnabled has already changed. Turning off needs confirmation on the main
        /// thread. Declining sets isBtnNoClicked and puts the switch back on, which reenters the
        /// setter and this method, where the flag stops the on branch from sending a request.
        /// </summary>
        private void ToggleWifi()
        {
            if (!SwitchEnabled)
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    if(await Helper.Helper.ShowConfirmDialog("wifi_popup_title", "wifi_popup_message", "button_yes", "button_no"))
                    {
                        await Task.Run(async () =>
                        {
                            try
                            {
                                DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
                                // SwitchEnabled is false at this point, so the gateway is told to
                                // power Wi-Fi off.
                                AdvancedGatewayInfoSettings response = await gatewayService.UpdateGatewayDeviceOnToggle("wifiPower", SwitchEnabled);
                                if (response != null && string.Equals(response.data, "ok"))
                                {
                                    Device.BeginInvokeOnMainThread(() =>
                                    {
                                        UpdateControls();
                                    });
                                }
                                else
                                {
                                    MessageVisibility = true;
                                }
                            }
                            catch (Exception exception)
                            {
                                logger.Error("Exception: " + exception.Message, LogsToWrite.ViewmodeLogs);
                                MessageVisibility = true;
                            }
                            // Cleared after a confirmed switch-off, whether or not it succeeded,
                            // so the next switch-on sends its request.
                            isBtnNoClicked = false;
                            HideIndicator();
                        });
                    }
                    else
                    {
                        // Trace: the user turns Wi-Fi off and answers no, so the flag becomes true
                        // and SwitchEnabled becomes true. The setter calls ToggleWifi, whose else
                        // branch sees the flag and skips the request.
                        isBtnNoClicked = true;
                        SwitchEnabled = true;
                    }
                });
            }
            else
            {
                // Skipped when the change to on came from the declined-dialog revert above.
                if (!isBtnNoClicked)
                {
                    Task.Run(async () =>
                    {
                        try
                        {
                            DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
                            AdvancedGatewayInfoSettings response = await gatewayService.UpdateGatewayDeviceOnToggle("wifiPower", SwitchEnabled);
                            if (response != null && string.Equals(response.data, "ok"))
                            {
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    UpdateControls();
                                });
                            }
                            else
                            {
                                MessageVisibility = true;
                            }
                        }
                        catch (Exception exception)
                        {
                            logger.Error("Exception: " + exception.Message, LogsToWrite.ViewmodeLogs);
                            MessageVisibility = true;
                        }
                        HideIndicator();
                        // Set after the request completes. Another switch-on only sends a request
                        // after a confirmed switch-off clears the flag.
                        isBtnNoClicked = true;
                    });
                }
            }
            
        }

        /// <summary>
        /// Starts false, so the first switch-on after loading sends a request.
        /// </summary>
        private bool isBtnNoClicked;

    }
}
