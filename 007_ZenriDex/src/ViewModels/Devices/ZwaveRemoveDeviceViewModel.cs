/*
 * Drives a Z-Wave removal popup for a single device. On activation it shows an exclusion-active
 * message with force-remove hidden, then listens for device-removed and gateway-change messages.
 * When the selected gateway reports exclusion mode off, the message switches to a waiting text
 * with force-exclusion guidance and the force-remove option appears. The popup closes on cancel,
 * on force-remove, or when a removal broadcast names this device; deactivation removes both
 * subscriptions.
 */
using System;
using System.Windows.Input;
using ZenriDex.Data.Device;
using ZenriDex.Helper;
using static ZenriDex.Helper.Constants;
using ZenriDex.Models.Gateway;
using ZenriDex.Models.Responses;
using Xamarin.Forms;
using Rg.Plugins.Popup.Extensions;

namespace ZenriDex.ViewModels.Devices
{
    public class ZwaveRemoveDeviceViewModel : ViewModelBase
    {
        #region private circuit

        private string deviceID;
        private IDeviceService deviceService;
        private ICommand cancelLabelClickedCommand;
        private ICommand forceRemoveCommand;
        private String removeDeviceMessage;
        private bool isForceRemoveVisible;

        #endregion
        public ZwaveRemoveDeviceViewModel(string deviceID)
        {
            this.deviceID = deviceID;

            cancelLabelClickedCommand = new Command(OnCancelLabelClicked);
            forceRemoveCommand = new Command(OnForceRemove);

            // add dependency
            deviceService = DependencyService.Get<IDeviceService>();
        }

        #region view model overrides
        /* 
		 * this is called when view becomes visible, either by navigating to the view or if this is the first view navigated to 
		 */
        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            // The UI is reset to the exclusion-active state before subscribing, so each activation
            // starts with force-remove hidden.
            SetRemoveDeviceUi();
            MessagingCenter.Subscribe<object, DeviceRemoveResponse>(this, Messages.ZWAVE_DEVICE_REMOVE_BR,
                OnZwaveDeviceRemoved);
            MessagingCenter.Subscribe<object, GatewayModel>(this, Messages.GATEWAY_INFO_CHANGED, OnGatewayInfoChanged);	
        }

        /* 
		 * this is called when view is being removed or closed, either by navigating away from the view or when the application is being closed
		 */
        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
            MessagingCenter.Unsubscribe<object, DeviceRemoveResponse>(this, Messages.ZWAVE_DEVICE_REMOVE_BR);
            MessagingCenter.Unsubscribe<object, GatewayModel>(this, Messages.GATEWAY_INFO_CHANGED);
        }
        #endregion

        #region properties
        public ICommand CancelLabelClickedCommand
        {
            get { return cancelLabelClickedCommand; }
        }
        public ICommand ForceRemoveCommand
        {
            get { return forceRemoveCommand; }
        }
        public String RemoveDeviceMessage
        {
            get { return removeDeviceMessage; }
            set { SetProperty(ref removeDeviceMessage, value); }
        }
        public bool IsForceRemoveVisible
        {
            get { return isForceRemoveVisible; }
            set { SetProperty(ref isForceRemoveVisible, value); }
        }
        #endregion

        #region private helper methods
        private void OnCancelLabelClicked(object obj)
        {
            ClosePopUp();
        }

        private void SetRemoveDeviceUi()
        {
            IsForceRemoveVisible = false;
            RemoveDeviceMessage = Helper.Helper.GetLocalizedString("z_wave_exclusion_mode_active")+ "\n"+
                                  Helper.Helper.GetLocalizedString("z_wave_remove_instruction");
        }

        /// <summary>
        /// Acts only on the gateway selected in App state, and only when exclusion mode is off. A
        /// message with exclusion still on leaves the current text, and nothing outside
        /// SetRemoveDeviceUi hides force-remove again, so it stays visible until the next
        /// activation.
        /// </summary>
        private void OnGatewayInfoChanged(object arg1, GatewayModel gatewayModel)
        {
            if (String.Equals(((App) Application.Current).State.SelectedGateway.gatewayId, gatewayModel.gatewayId))
            {
                if (gatewayModel.zwaveExclusionMode == false)
                {
                    IsForceRemoveVisible = true;
                    RemoveDeviceMessage = Helper.Helper.GetLocalizedString("z_wave_waiting_for_force_remove") + "\n" +
                                          Helper.Helper.GetLocalizedString("z_wave_remove_instruction") 
                                          + "\n\n" + Helper.Helper.GetLocalizedString("z_wave_remove_force_exclusion_msg");
                }
            }
        }

        /// <summary>
        /// Requests a forced removal and closes the popup at once instead of waiting for the
        /// removal broadcast.
        /// </summary>
        private void OnForceRemove(object obj)
        {
            deviceService.ForceRemoveDeviceAsync(deviceID);
            ClosePopUp();
        }

        /// <summary>
        /// Matching on deviceId keeps broadcasts for other devices from closing this popup.
        /// </summary>
        private void OnZwaveDeviceRemoved(object arg1, DeviceRemoveResponse deviceRemoveResponse)
        {
            if (string.Equals(deviceRemoveResponse.deviceId, deviceID))
            {
                ClosePopUp();
            }
        }

        /// <summary>
        /// The pop is dispatched with BeginInvokeOnMainThread so it runs on the UI thread whichever
        /// thread raised the command or message. PopAllPopupAsync clears the whole popup stack, not
        /// only this popup.
        /// </summary>
        private void ClosePopUp()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                await ((App)Application.Current).MainPage.Navigation.PopAllPopupAsync();
            });
        }
        #endregion
    }
}
