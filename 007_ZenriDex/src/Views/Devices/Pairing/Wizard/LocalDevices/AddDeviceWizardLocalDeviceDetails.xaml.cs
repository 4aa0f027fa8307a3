/*
 * Binds the wizard step page to a view model built from the given pairing instruction model, and
 * forwards the page's appearing and disappearing to that view model as active and inactive
 * notifications.
 */
using System;
using ZenriDex.ViewModels.Devices.Pairing.UIModels;
using ZenriDex.ViewModels.Devices.Pairing.Wizard;
using ZenriDex.ViewModels.Devices.Pairing.Wizard.LocalDevices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Devices.Pairing.Wizard.LocalDevices
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddDeviceWizardLocalDeviceDetails : ContentPage
    {
        public AddDeviceWizardLocalDeviceDetails(DevicePairingInstructionModel devicePairingInstructionModel)
        {
            InitializeComponent();
            // The casts in OnAppearing and OnDisappearing rely on BindingContext keeping this view
            // model type, so replacing it with anything else would throw InvalidCastException.
            BindingContext = new AddDeviceWizardLocalDeviceDetailsViewModel(devicePairingInstructionModel);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((AddDeviceWizardLocalDeviceDetailsViewModel)BindingContext).OnViewModelActive(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((AddDeviceWizardLocalDeviceDetailsViewModel)BindingContext).OnViewModelInactive(this, EventArgs.Empty);
        }
    }
}
