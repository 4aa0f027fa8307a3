/*
 * Builds a view model from the device id, name, instruction URL and navigation, then tells that
 * view model when the page appears or disappears by calling its active and inactive handlers.
 */
using ZenriDex.ViewModels.Devices;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Devices
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RemoveDeviceInstructionPage
    {
        public RemoveDeviceInstructionPage(string deviceId, string deviceName, string instructionURL, INavigation navigation)
        {
            InitializeComponent();
            // OnAppearing and OnDisappearing cast BindingContext back to this view model type, so
            // setting BindingContext to any other object makes those casts throw.
            this.BindingContext = new RemoveDeviceInstructionPageViewModel(deviceId, deviceName, instructionURL, navigation);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((RemoveDeviceInstructionPageViewModel)BindingContext).OnViewModelActiveAsync(this, System.EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((RemoveDeviceInstructionPageViewModel)BindingContext).OnViewModelInactiveAsync(this, System.EventArgs.Empty);
        }
    }
}
