/*
 * Binds the device setup instructions page to a view model built from the device name and two
 * URLs, and tells that view model when the page appears or disappears.
 */
using ZenriDex.ViewModels.Devices;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Devices
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddDeviceInstructionsPage
    {
        public AddDeviceInstructionsPage(string deviceName, string instructionURL, string videoUrl)
        {
            InitializeComponent();

            BindingContext = new AddDeviceInstructionsPageViewModel(deviceName, instructionURL, videoUrl, Navigation);
        }

        /// <summary>
        /// The cast below throws InvalidCastException if BindingContext is replaced with another
        /// type.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((AddDeviceInstructionsPageViewModel)BindingContext).OnViewModelActiveAsync(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Mirrors OnAppearing for when the page is hidden.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((AddDeviceInstructionsPageViewModel)BindingContext).OnViewModelInactiveAsync(this, System.EventArgs.Empty);
        }
    }
}
