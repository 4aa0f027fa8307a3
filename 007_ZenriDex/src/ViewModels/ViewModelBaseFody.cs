/*
 * Base view model that raises property-change notifications and gives subclasses shared helpers.
 * On construction it gets a logger and the gateway service through DependencyService, then loads
 * the image of the last selected gateway into GatewayImage. Subclasses store values through
 * SetProperty, which compares, assigns and then raises PropertyChanged under the caller's member
 * name. The indicator, toast and alert helpers only forward to Helper.Helper, and the active and
 * inactive hooks do nothing until a subclass overrides them.
 */
using ZenriDex.Data.Gateway;
using ZenriDex.PlatformInterfaces;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace ZenriDex.ViewModels
{
    public class ViewModelBaseFody : INotifyPropertyChanged
    {
        private ImageSource blurredImage;
        private ImageSource gatewayImage;

        public ViewModelBaseFody()
        {
            Logger = DependencyService.Get<ILogManager>().GetLog("/Users/runner/work/1/s/ZalsaTor/ViewModels/ViewModelBaseFody.cs");
            GatewayService =
                DependencyService.Get<IGatewayService>();
            // The image is loaded once, at construction. The gateway service must be registered
            // with DependencyService before any view model is created, because it is used right
            // away.
            GatewayImage = GatewayService.GetGatewayImage(GatewayService.GetLastSelectedGateway());
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ImageSource BlurredImage
        {
            get => blurredImage;
            set
            {
                // An equal value returns early, so bound views get no notification when nothing
                // changed.
                if (Equals(blurredImage, value))
                    return;
                blurredImage = value;
                OnPropertyChanged();
            }
        }

        public ImageSource GatewayImage
        {
            get => gatewayImage;
            set
            {
                if (Equals(gatewayImage, value))
                    return;
                gatewayImage = value;
                OnPropertyChanged();
            }
        }

        protected IGatewayService GatewayService { get; }

        protected ILogger Logger { get; }

        public virtual void OnViewModelActive(Page sender, EventArgs eventArgs)
        {

        }

        public virtual void OnViewModelInactive(Page sender, EventArgs eventArgs)
        {

        }

        protected void DisplayIndicator(string message)
        {
            Helper.Helper.ShowIndicator(message);
        }

        protected void HideIndicator()
        {
            Helper.Helper.HideIndicator();
        }

        protected void ShowToast(string message)
        {
            Helper.Helper.ShowToast(message);
        }

        protected void ShowAlert(string title, string message, string buttonText)
        {
            Helper.Helper.showAlert(title, message, buttonText);
        }

        /// <summary>
        /// When the stored value equals the new one, this returns false and raises nothing. The
        /// name defaults to the calling property's name, so a setter can call it with just the
        /// field and the value.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(storage, value))
                return false;

            storage = value;
            //raise the event.
            OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot leave a null delegate to invoke.
            var handler = PropertyChanged;

            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
