/*
 * Backs a modal page with removal instructions for the device named by deviceId. A force-remove
 * option is shown or hidden depending on whether the selected gateway's Z-Wave exclusion mode is
 * on. Activation applies the current gateway state and subscribes to gateway-change and
 * device-removed messages. A removal broadcast for this device, a force-remove or the cancel
 * command closes the modal page, and deactivation drops both subscriptions.
 */
using System;
using System.Windows.Input;
using ZenriDex.Data.Device;
using ZenriDex.Data.Gateway;
using ZenriDex.Data.MetaTables;
using ZenriDex.Helper;
using static ZenriDex.Helper.Constants;
using ZenriDex.Models.Gateway;
using ZenriDex.Models.Responses;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices
{
    public class RemoveDeviceInstructionPageViewModel:ViewModelBase
    {
        #region private circuit
        private string deviceId;
        private IDeviceService deviceService;
        private IGatewayService gatewayService;
        private IMetaTablesService metaTablesService;

        private bool isForceRemoveVisible;
        private string removeDeviceMessage;
        private double heightRequest;
        private string gatewayPairingStatusText;
        #endregion
        /// <summary>
        /// Both the cancel toolbar command and the force-remove command end by popping the modal
        /// page through Helper.PopModalPage.
        /// </summary>
        public RemoveDeviceInstructionPageViewModel(string deviceId, string deviceName, string instructionURL, INavigation navigation)
        {
            Title = deviceName;
            this.deviceId = deviceId;
            this.Navigation = navigation;
            InstructionURL = instructionURL;

            ForceRemoveCommand = new Command(OnForceRemove);
            ToolbarButtonCommand = new Command(OnCancelCommand);

            // add cellular dependency 
            gatewayService = DependencyService.Get<IGatewayService>();
            deviceService = DependencyService.Get<IDeviceService>();
            metaTablesService = DependencyService.Get<IMetaTablesService>();
        }

        #region properties
        public string Title { get; set; }

        public string InstructionURL { get; set; }
        public bool IsForceRemoveVisible
        {
            get { return isForceRemoveVisible; }
            set { SetProperty(ref isForceRemoveVisible, value); }
        }
        public string RemoveDeviceMessage
        {
            get { return removeDeviceMessage; }
            set { SetProperty(ref removeDeviceMessage, value); }
        }
        public double HeightRequest
        {
            get { return heightRequest; }
            set { SetProperty(ref heightRequest,value); }
        }
        public string GatewayPairingStatusText
        {
            get { return gatewayPairingStatusText; }
            set { SetProperty(ref gatewayPairingStatusText, value); }
        }

        public INavigation Navigation { get; set; }

        public ICommand ForceRemoveCommand { get; set; }

        public ICommand ToolbarButtonCommand { get; set; }
        #endregion
        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);

            // The gateway selected at activation is applied before subscribing.
            // ShowAppropriateMessageForGatewayState reads zwaveExclusionMode from its argument, so
            // a selected gateway is expected here.
            ShowAppropriateMessageForGatewayState(gatewayService.GetSelectedGateway());
            MessagingCenter.Subscribe<object, GatewayModel>(this, Messages.GATEWAY_INFO_CHANGED, OnGatewayInfoChanged);
            MessagingCenter.Subscribe<object, DeviceRemoveResponse>(this, Messages.ZWAVE_DEVICE_REMOVE_BR,OnZwaveDeviceRemoved);
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);

            MessagingCenter.Unsubscribe<object, GatewayModel>(this, Messages.GATEWAY_INFO_CHANGED);
            MessagingCenter.Unsubscribe<object, DeviceRemoveResponse>(this, Messages.ZWAVE_DEVICE_REMOVE_BR);
        }
        /// <summary>
        /// Compares against the selected gateway held in the App state, so updates for other
        /// gateways leave the page unchanged.
        /// </summary>
        private void OnGatewayInfoChanged(object sender, GatewayModel gatewayModel)
        {
            if (String.Equals(((App)Application.Current).State.SelectedGateway.gatewayId, gatewayModel.gatewayId))
            {
                ShowAppropriateMessageForGatewayState(gatewayModel);
            }
        }

        /// <summary>
        /// Only a removal broadcast whose deviceId matches this page's device closes the page.
        /// </summary>
        private void OnZwaveDeviceRemoved(object obj, DeviceRemoveResponse deviceRemoveResponse)
        {
            if (String.Equals(deviceRemoveResponse.deviceId, deviceId))
            {
                OnCancelCommand(new object());
            }
        }

        /// <summary>
        /// The force-remove request is started and the page is closed in the same step, without
        /// waiting for a removal broadcast.
        /// </summary>
        private void OnForceRemove(object obj)
        {
            deviceService.ForceRemoveDeviceAsync(deviceId);
            OnCancelCommand(obj);
        }

        private void OnCancelCommand(object obj)
        {
            Helper.Helper.PopModalPage();
        }
        /// <summary>
        /// While exclusion mode is on, the force-remove option is hidden and the height is 50. Once
        /// exclusion mode is off, the option appears and the height grows to 100 to fit it.
        /// </summary>
        private void ShowAppropriateMessageForGatewayState(GatewayModel gatewayModel)
        {
            if (gatewayModel.zwaveExclusionMode == true)
            {
                IsForceRemoveVisible = false;
                HeightRequest = 50;
            }
            else
            {
                HeightRequest = 100;
                IsForceRemoveVisible = true;
            }                      
        }      
    }
}
