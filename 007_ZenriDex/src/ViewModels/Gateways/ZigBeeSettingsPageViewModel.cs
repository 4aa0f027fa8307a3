/*
 * Backs the gateway ZigBee settings page. It shows whether the selected gateway's ZigBee radio is
 * on, lets the user switch it, and lets them pick a channel from the fixed range 11 to 26.
 * Activation subscribes to gateway-change messages and reads the current channel in a background
 * task; after that, isPageLoaded lets SwitchEnabled changes reach the gateway through
 * ToggleZigbee. Switching off needs confirmation, and isBtnNoClicked keeps the revert after a
 * declined dialog from sending a request. Errors show through MessageVisibility.
 */
using ZenriDex.Controls.BottomSheetControl;
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views;
using ZenriDex.Data.Gateway;
using ZenriDex.Helper;
using static ZenriDex.Helper.Constants;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Gateways
{
    public class ZigBeeSettingsPageViewModel : ViewModelBase
    {
        private INavigation navigation;
        private ILogger logger = DependencyService.Get<ILogManager>().GetLog(LogFileNameHelper.GetExecutingClassFileName());
        private readonly IGatewayService gatewayService = DependencyService.Get<IGatewayService>();
        /// <summary>
        /// False until GetZigBeeChannels ends on either path, so its initial SwitchEnabled
        /// assignment does not call ToggleZigbee. Nothing here resets it.
        /// </summary>
        private bool isPageLoaded;

        public ZigBeeSettingsPageViewModel(INavigation navigation)
        {
            this.navigation = navigation;
            ChannelCommand = new Command(OnChannelClicked);
        }
        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            MessagingCenter.Subscribe<object, Models.Gateway.GatewayModel>(this, Messages.GATEWAY_INFO_CHANGED, OnGatewayInfoChanged);
            GetZigBeeChannels();
        }
        /// <summary>
        /// Only reacts to the selected gateway. Writing the backing field bypasses the setter, so a
        /// change reported by the gateway refreshes the view without calling ToggleZigbee.
        /// </summary>
        private void OnGatewayInfoChanged(object arg1, Models.Gateway.GatewayModel gatewayModel)
        {
            if (string.Equals(gatewayService.GetSelectedGateway()?.gatewayId, gatewayModel.gatewayId))
            {
                SetProperty(ref switchEnabled, gatewayService.GetSelectedGateway().zigbee.GetValueOrDefault(false), nameof(SwitchEnabled));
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
        /// Held as a caption string in the same form ZigbeeChannels produces, such as "15", so
        /// picker items can be matched by string equality.
        /// </summary>
        private string selectedChannel;
        public string SelectedChannel
        {
            get => selectedChannel;
            set => SetProperty(ref selectedChannel, value);
        }

        /// <summary>
        /// Cleared at the start of each load and each channel write; set by any failed read, write
        /// or toggle.
        /// </summary>
        private bool messageVisibility;
        public bool MessageVisibility
        {
            get => messageVisibility;
            set => SetProperty(ref messageVisibility, value);
        }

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
            // Assigning the same value does nothing. A real change notifies the view and, once
            // loading has finished, sends the new state through ToggleZigbee.
            set
            {
                if (switchEnabled != value)
                {
                    SetProperty(ref switchEnabled, value);
                    if(isPageLoaded)
                    {
                        ToggleZigbee();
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
        /// Starts false, so the first switch-on sends a request. A declined switch-off sets it, and
        /// so does scheduling a switch-on request; a confirmed switch-off clears it.
        /// </summary>
        private bool isBtnNoClicked;

        /// <summary>
        /// The channel list comes from ZigbeeChannels rather than from the gateway, so the picker
        /// can open before the current channel is known; in that case no item is marked.
        /// </summary>
        private async void OnChannelClicked(object obj)
        {
            ObservableCollection<BottomSheetModel<string>> observableChannels = ZigbeeChannels();
            observableChannels.ToList().ForEach(item => {
                if (string.Equals(item.Caption, SelectedChannel))
                {
                    item.SelectedIconVisibility = true;
                }
            });
            string title = Helper.Helper.GetLocalizedString("select_zigbee_channel_title");
            string buttonText = Helper.Helper.GetLocalizedString("save");
            BottomSheetModel<string> response = await BottomSheetControl.DisplayBottomSheet(new PickerPresenter(title, observableChannels, buttonText, true, true)) as BottomSheetModel<string>;
            // A dismissed picker (null) or the same channel leaves everything unchanged.
            if (response != null && response != null && !string.Equals(response.Caption, SelectedChannel))
            {
                SelectedChannel = response.Caption;
                SetZigBeeChannel();
            }
        }
        /// <summary>
        /// Builds 16 entries with captions "11" through "26" inclusive. Each call builds a new
        /// collection, so selection marks don't carry over between pickers.
        /// </summary>
        private ObservableCollection<BottomSheetModel<string>> ZigbeeChannels()
        {
            ObservableCollection<BottomSheetModel<string>> zigbeeCollection = new ObservableCollection<BottomSheetModel<string>>();
            for (int i = 11; i<=26; i++)
            {
                zigbeeCollection.Add(new BottomSheetModel<string>
                {
                    Caption = i.ToString()
                });
            }
            return zigbeeCollection;
        }

        private void GetZigBeeChannels()
        {
            Task.Run(async () =>
            {
                try
                {
                    // A missing gateway or a null zigbee value both count as off. On the first
                    // load isPageLoaded is false, so no toggle request goes out; on later
                    // activations a differing cached value calls ToggleZigbee.
                    SwitchEnabled = gatewayService.GetSelectedGateway() != null ? gatewayService.GetSelectedGateway().zigbee.GetValueOrDefault(false) : false;
                    UpdateControls();
                    MessageVisibility = false;
                    DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
                    ZigBeeChannelResponse zigBeeChannelResponse = await gatewayService.GetZigBeeRequestAsync();
                    // Only a null data value counts as failure here; any non-null string is stored
                    // in both the shared slot and SelectedChannel.
                    if (zigBeeChannelResponse != null && string.Equals(zigBeeChannelResponse.status, "ok") && zigBeeChannelResponse.data!= null)
                    {
                        Helper.Constants.Gateway.Actions.SelectedZigBeeChannel = zigBeeChannelResponse.data;
                        SelectedChannel = zigBeeChannelResponse.data;
                    }
                    else
                    {
                        MessageVisibility = true;
                    }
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
        /// Does nothing for an empty selection. A non-ok status, null data or an exception shows
        /// the message. The shared SelectedZigBeeChannel is not updated here, and SelectedChannel
        /// keeps the picked value even on failure.
        /// </summary>
        private void SetZigBeeChannel()
        {
            if (!string.IsNullOrEmpty(SelectedChannel))
            {
                Task.Run(async () =>
                {
                    try
                    {
                        MessageVisibility = false;
                        DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
                        ZigBeeChannelResponse zigBeeChannelResponse = await gatewayService.SetZigBeeRequestAsync(SelectedChannel);
                        if (zigBeeChannelResponse == null || !string.Equals(zigBeeChannelResponse.status, "ok") || zigBeeChannelResponse.data == null)
                        {
                            MessageVisibility = true;
                        }
                        HideIndicator();
                    }
                    catch (Exception exception)
                    {
                        logger.Error("Exception: " + exception.Message, LogsToWrite.ViewmodeLogs);
                        HideIndicator();
                        MessageVisibility = true;
                    }
                });
            }
        }

        /// <summary>
        /// Reads the backing field. IsControlVisible always equals the switch state; only the
        /// localized Status text differs between the branches.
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
        /// Called after the switch has changed, and sends the switchEnabled field value. Turning
        /// off asks for confirmation on the main thread. Declining sets isBtnNoClicked and puts the
        /// switch back on; when that reenters this method, the flag skips the request.
        /// </summary>
        private void ToggleZigbee()
        {
            if (!SwitchEnabled)
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    if (await Helper.Helper.ShowConfirmDialog("zigbee_popup_title", "zigbee_popup_message", "button_yes", "button_no"))
                    {
                        await Task.Run(async () =>
                        {
                            try
                            {
                                DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
                                // switchEnabled is false here, so the gateway is told to power
                                // ZigBee off.
                                AdvancedGatewayInfoSettings response = await gatewayService.UpdateGatewayDeviceOnToggle("zigbeePower", switchEnabled);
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
                            // Cleared after a confirmed switch-off, whether or not the request
                            // succeeded, so the next switch-on sends its request.
                            isBtnNoClicked = false;
                            HideIndicator();
                        });
                    }
                    else
                    {
                        isBtnNoClicked = true;
                        // Setting the switch back on reenters the setter and this method, and the
                        // else branch sees isBtnNoClicked and sends nothing.
                        SwitchEnabled = true;
                    }
                    
                });
            }
            else
            {
                // False only initially or after a confirmed switch-off; the declined-dialog revert
                // arrives here with the flag true.
                if (!isBtnNoClicked)
                {
                    Task.Run(async () =>
                    {
                        try
                        {
                            DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
                            AdvancedGatewayInfoSettings response = await gatewayService.UpdateGatewayDeviceOnToggle("zigbeePower", switchEnabled);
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
                    });
                    // Set synchronously right after the request is scheduled, not when it
                    // finishes, so it is already true while the request is in flight.
                    isBtnNoClicked = true;
                }
            }
        }
    }
}
