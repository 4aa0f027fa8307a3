/*
 * Shared base for page view models that shows the current gateway and handles Z-Wave secure
 * pairing prompts. The constructor and every activation load the last selected gateway's image and
 * blurred background from IGatewayService, and show the selected gateway's name, or its gatewayId
 * when the name is empty. OnViewModelActiveAsync subscribes this instance through MessagingCenter
 * to gateway and image messages and to four Z-Wave broadcasts, and OnViewModelInactiveAsync
 * removes subscriptions by message key. Static flags, locks and a shared CancellationTokenSource
 * coordinate the key popup and the DSK prompt across all instances, so only one of each appears at
 * a time.
 */
using System;
using System.ComponentModel;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using ZenriDex.Data;
using ZenriDex.Data.Device;
using ZenriDex.Data.Gateway;
using ZenriDex.Data.Gateway.Model;

using ZenriDex.Helper;
using static ZenriDex.Helper.Constants;
using ZenriDex.Models;
using ZenriDex.Models.Gateway;
using ZenriDex.Models.Responses;
using Xamarin.Forms;
using static ZenriDex.PlatformInterfaces.Enums;


namespace ZenriDex.ViewModels
{
    /// <summary>
    /// Derived view models that override OnViewModelActiveAsync or OnViewModelInactiveAsync must
    /// call the base versions, as CameraPageViewModel does. Otherwise the gateway display and the
    /// Z-Wave prompts stop updating for that page.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged, IDisposable
    {
        private readonly IGatewayService gatewayService;
        private GatewayImageModel gatewayImageModel;

        /// <summary>
        /// Fills GatewayImage and BlurredImage at once, and keeps the background model so later
        /// activations can compare checksums. GatewayName stays null until activation or a gateway
        /// message.
        /// </summary>
        public ViewModelBase()
        {
            gatewayService = DependencyService.Get<IGatewayService>();
            GatewayImage = gatewayService.GetGatewayImage(gatewayService.GetLastSelectedGateway());
            gatewayService.GetGatewayBackgroundImage(gatewayService.GetLastSelectedGateway());
            gatewayImageModel = gatewayService.GetGatewayBackgroundImage(gatewayService.GetLastSelectedGateway());
            BlurredImage = gatewayImageModel.ImageSource;
        }


        /// <summary>
        /// Static, so one source serves every instance. Its token goes to the DSK prompt, and
        /// OnZWaveReportedDSKBroadcastReceived cancels it to close that prompt, then replaces it.
        /// </summary>
        private static CancellationTokenSource cts = new CancellationTokenSource();
        ImageSource blurredImage;
        public ImageSource BlurredImage
        {
            get { return blurredImage; }
            set { SetProperty(ref blurredImage, value); }
        }

        ImageSource gatewayImage;
        public ImageSource GatewayImage
        {
            get { return gatewayImage; }
            set { SetProperty(ref gatewayImage, value); }
        }
        private string gatewayName;
        public String GatewayName
        {
            get { return gatewayName; }
            set { SetProperty(ref gatewayName, value); }

        }

        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// Stores the value and raises PropertyChanged only when object.Equals reports a change,
        /// returning whether it did; two nulls count as equal. Example: setting the same
        /// GatewayName twice raises one event, and the second call returns false.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] String propertyName = null)
        {
            if (object.Equals(storage, value))
                return false;

            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Runs each time the page becomes active. The gateway image is always reloaded, but the
        /// blurred background is swapped only when its checksum differs from the kept one, so an
        /// unchanged background is not rebound.
        /// </summary>
        public virtual void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            GatewayImage = gatewayService.GetGatewayImage(gatewayService.GetLastSelectedGateway());
            var receivedGatewayImageModel = gatewayService.GetGatewayBackgroundImage(gatewayService.GetLastSelectedGateway());
            if (!String.Equals(receivedGatewayImageModel.ImageChecksum, gatewayImageModel.ImageChecksum))
            {
                gatewayImageModel = receivedGatewayImageModel;
                BlurredImage = receivedGatewayImageModel.ImageSource;
            }
            var selectedGateway = gatewayService.GetSelectedGateway();
            if (selectedGateway != null)
            {
                if (!string.IsNullOrEmpty(selectedGateway.name))
                {
                    GatewayName = selectedGateway.name;
                }
                else
                {
                    GatewayName = selectedGateway.gatewayId;
                }
            }
            MessagingCenter.Subscribe<Object, GatewayModel>(this, Constants.Messages.GATEWAY_INFO_CHANGED, OnGatewayInfoChanged);
            MessagingCenter.Subscribe<Object, GatewayModel>(this, Constants.Messages.CURRENT_GATEWAY_CHANGED, OnCurrentGatewayInfoChanged);



            MessagingCenter.Subscribe<Object, string>(this, Constants.Messages.GATEWAY_IMAGE_CHANGED, OnImageChanged);

            MessagingCenter.Subscribe<object, ZWaveRKBroadcast>(this, Constants.Messages.ZWAVE_RK_BROADCAST, OnZWaveRKBroadcastReceived);

            MessagingCenter.Subscribe<object, ZWaveDskBroadcast>(this, Constants.Messages.ZWAVE_DSK_BROADCAST, OnZWaveDSKBroadcastReceived);

            MessagingCenter.Subscribe<object, ZWaveDskBroadcast>(this, Constants.Messages.ZWAVE_REPORTED_DSK_BROADCAST, OnZWaveReportedDSKBroadcastReceived);

            MessagingCenter.Subscribe<object, ZWaveRepKResponse>(this, Constants.Messages.ZWAVE_REPDK_BROADCAST, OnZWaveRepdKBroadcastReceived);


        }

        /// <summary>
        /// Takes the message as the new current gateway without comparing ids, unlike
        /// OnGatewayInfoChanged. A null model is ignored.
        /// </summary>
        private void OnCurrentGatewayInfoChanged(object arg1, GatewayModel gatewayModel)
        {
            if (gatewayModel != null)
            {
                if (!string.IsNullOrEmpty(gatewayModel.name))
                {
                    GatewayName = gatewayModel.name;
                }
                else
                {
                    GatewayName = gatewayModel.gatewayId;
                }
            }
        }

        /// <summary>
        /// Updates the name only when the message concerns the currently selected gateway; a rename
        /// of any other gateway is ignored.
        /// </summary>
        private void OnGatewayInfoChanged(object arg1, GatewayModel gatewayModel)
        {
            var selectedGateway = DependencyService.Get<IGatewayService>().GetSelectedGateway();
            if (selectedGateway != null && String.Equals(selectedGateway.gatewayId, gatewayModel.gatewayId))
            {
                if (!string.IsNullOrEmpty(gatewayModel.name))
                {
                    GatewayName = gatewayModel.name;
                }
                else
                {
                    GatewayName = gatewayModel.gatewayId;
                }
            }
        }

        /// <summary>
        /// Reloads from the last selected gateway rather than from the gatewayId received. It
        /// replaces the blurred background without a checksum comparison and keeps the new model
        /// for the next comparison.
        /// </summary>
        private void OnImageChanged(Object obj, String gatewayId)
        {
            GatewayImage = gatewayService.GetGatewayImage(gatewayService.GetLastSelectedGateway());
            gatewayImageModel = gatewayService.GetGatewayBackgroundImage(gatewayService.GetLastSelectedGateway());
            BlurredImage = gatewayImageModel.ImageSource;
        }

        /// <summary>
        /// Removes this instance's subscriptions by the message key and types they were registered
        /// with. The gateway display is refreshed again on the next activation.
        /// </summary>
        public virtual void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            MessagingCenter.Unsubscribe<Object, String>(this, Constants.Messages.GATEWAY_IMAGE_CHANGED);
            MessagingCenter.Unsubscribe<object, ZWaveRKBroadcast>(this, Constants.Messages.ZWAVE_RK_BROADCAST);

            MessagingCenter.Unsubscribe<object, ZWaveDskBroadcast>(this, Constants.Messages.ZWAVE_DSK_BROADCAST);

            MessagingCenter.Unsubscribe<object, ZWaveDskBroadcast>(this, Constants.Messages.ZWAVE_REPORTED_DSK_BROADCAST);
            MessagingCenter.Unsubscribe<object, ZWaveRepKResponse>(this, Constants.Messages.ZWAVE_REPDK_BROADCAST);
            MessagingCenter.Unsubscribe<Object, GatewayModel>(this, Constants.Messages.GATEWAY_INFO_CHANGED);
            MessagingCenter.Unsubscribe<Object, GatewayModel>(this, Constants.Messages.CURRENT_GATEWAY_CHANGED);
        }

        protected void DisplayIndicator(String message)
        {
            Helper.Helper.ShowIndicator(message);
        }

        protected void HideIndicator()
        {
            Helper.Helper.HideIndicator();
        }

        protected void ShowToast(String message, int durationInSeconds, String buttonText)
        {
            Helper.Helper.ShowToast(message, durationInSeconds, buttonText);
        }

        protected void ShowToast(String message, Helper.ToastLength toastLength, String buttonText)
        {
            Helper.Helper.ShowToast(message, toastLength == Helper.ToastLength.Long ? 3 : 2, buttonText);
        }

        protected void ShowToast(String message, Helper.ToastDisplayLength toastLength, String buttonText)
        {
            Helper.Helper.ShowToast(message, toastLength == Helper.ToastDisplayLength.Long ? 3 : 2, buttonText);
        }

        protected void ShowToast(String message, Helper.ToastNotificationType notificationType, String buttonText)
        {
            Helper.Helper.ShowToast(message, buttonText: buttonText);
        }

       /// <summary>
       /// Static and public, so shared by every view model. It is set under modalLockObject when
       /// the key selection popup is pushed, and read by OnZWaveRepdKBroadcastReceived to decide
       /// whether to close popups.
       /// </summary>
       public static Boolean modalOpened = false;
       public static object modalLockObject = new object();
        /// <summary>
        /// Guards the DSK prompt in the same way. alertLockObject makes the read and the set one
        /// step, and the prompt's continuation clears the flag after every outcome.
        /// </summary>
        private static Boolean dskDialogOpened = false;
        private static object alertLockObject = new object();

        #region IDisposable Support
        private bool disposedValue = false; // To detect redundant calls

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                
                disposedValue = true;
            }
        }

        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
        }
        #endregion


        /// <summary>
        /// The test-and-set under the lock lets only the first key broadcast push the
        /// ZWaveSelectKeys popup; a second broadcast arriving meanwhile sees opened true and does
        /// nothing. The push is posted to the main thread because it changes navigation.
        /// </summary>
        private void OnZWaveRKBroadcastReceived(object sender, ZWaveRKBroadcast zWaveRKBroadcast)
        {
            INavigation navigation = (((App)Application.Current).MainPage).Navigation;
            Boolean opened = false;

            lock (modalLockObject)
            {
                opened = modalOpened;
                modalOpened = true;
            }
            if (navigation != null && !opened)
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await navigation.PushPopupAsync(new Views.ZWaveSelectKeys(zWaveRKBroadcast), true);
                });
            }

        }

        /// <summary>
        /// When a key popup has been recorded as opened, this broadcast closes every popup on the
        /// main thread.
        /// </summary>
        private void OnZWaveRepdKBroadcastReceived(object arg1, ZWaveRepKResponse arg2)
        {


            if (modalOpened)
            {
                INavigation navigation = (((App)Application.Current).MainPage).Navigation;

                Device.BeginInvokeOnMainThread(async () =>
                { 
                        await navigation.PopAllPopupAsync(true);   
               
                });
            }

        }



        /// <summary>
        /// Only the first DSK broadcast passes the test-and-set. It closes any open popup, then
        /// posts a text prompt whose token comes from the shared cts, so a reported-DSK broadcast
        /// can dismiss it. The handler returns before the user answers.
        /// </summary>
        private async void OnZWaveDSKBroadcastReceived(object sender, ZWaveDskBroadcast zWaveDskBroadcast)
        {

            Boolean opened = false;
            lock (alertLockObject)
            {
                opened = dskDialogOpened;
                dskDialogOpened = true;
            }

            if(opened == false)    
            {                
             INavigation navigation = (((App)Application.Current).MainPage).Navigation;
            if(navigation!= null)
            {
               Device.BeginInvokeOnMainThread(async() => await navigation.PopAllPopupAsync(true));
            }

            var msg = Helper.Helper.GetLocalizedString("zwave_dsk_display_message");
            var title = Helper.Helper.GetLocalizedString("zwave_dsk_display_message_title");
            var okText = Helper.Helper.GetLocalizedString("toast_button_ok");
            var cancelText = Helper.Helper.GetLocalizedString("cancel_camel_case");
            Device.BeginInvokeOnMainThread(async () => {
                try
                {

                    var result = await UserDialogs.Instance.PromptAsync(msg, title, okText, cancelText, "", InputType.Name, cts.Token);
                    // Only a confirmed, non-empty entry is sent. Cancel or blank text skips the
                    // request and falls through to clearing the flag below.
                    if (result.Ok && !String.IsNullOrEmpty(result.Text))
                    {
                        IDeviceService deviceService = DependencyService.Get<IDeviceService>();
                        DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
                        ZWaveDskResponse zWaveDskResponse = await deviceService.SendZwaveDskRequest(result.Text);
                        HideIndicator();
                        dskDialogOpened = false;
                        // Only the exact status "error" shows a toast; any other status is taken
                        // as accepted with no feedback. A null status throws and is reported by
                        // the general catch.
                        if (zWaveDskResponse.status.Equals("error"))
                        {
                            Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("zwave_dsk_error_message"), 3, Helper.Helper.GetLocalizedString("toast_button_ok"));
                        }
                    }
                }
                catch (TaskCanceledException t)
                {
                    // Cancellation through the shared token closes the prompt quietly. It only
                    // resets the flag, hides the indicator and logs, with no toast.
                    dskDialogOpened = false;
                    HideIndicator();
                    DependencyService.Get<PlatformInterfaces.ILogManager>().GetLog("/Users/developer/Documents/Development/DALROFEN/zenridex/ZalsaTor/ViewModels/ViewModelBase.cs").Error("Exception: " + t.Message, PlatformInterfaces.LogsToWrite.ViewmodeLogs, "OnZWaveDSKBroadcastReceived");

                }
                    catch (Exception ex)
                {
                    dskDialogOpened = false;
                    DependencyService.Get<PlatformInterfaces.ILogManager>().GetLog("/Users/developer/Documents/Development/DALROFEN/zenridex/ZalsaTor/ViewModels/ViewModelBase.cs").Error("Exception: " + ex.Message, PlatformInterfaces.LogsToWrite.ViewmodeLogs, "OnZWaveDSKBroadcastReceived");
                    HideIndicator();
                    Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("zwave_dsk_error_message"), 3, Helper.Helper.GetLocalizedString("toast_button_ok"));
                }
                    // Runs after every path, including Cancel and blank input, so the next DSK
                    // broadcast can open a prompt.
                    dskDialogOpened = false;


                });
            }

            }

        /// <summary>
        /// On the main thread, cancels the shared source so any open DSK prompt is dismissed,
        /// disposes it, and installs a fresh one so later prompts get a token that is not yet
        /// cancelled.
        /// </summary>
        private void OnZWaveReportedDSKBroadcastReceived(object sender, ZWaveDskBroadcast zWaveDskBroadcast)
        {
           
            Device.BeginInvokeOnMainThread(() => {
                cts.Cancel();
                cts.Dispose();
                cts = new CancellationTokenSource();


            });
        }
        }
}
