/*
 * Builds the pairing view model from the access-point flag and forwards page appear and disappear
 * events to it, so the XAML's progress, error and command bindings are driven by the view model.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using ZenriDex.ViewModels.Devices.Tuya;

namespace ZenriDex.Views.Devices.Tuya {

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddTuyaDevicePairingProgress : ContentPage {
        public AddTuyaDevicePairingProgress(bool isAPpairing = false) {
            InitializeComponent();

            // Both lifecycle overrides cast BindingContext back to this view model type, so
            // replacing it with another type breaks them.
            BindingContext = new AddTuyaDevicePairingProgressViewModel(isAPpairing);
        }

        protected override void OnAppearing() {
            base.OnAppearing();
            ((AddTuyaDevicePairingProgressViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing() {
            base.OnDisappearing();
            ((AddTuyaDevicePairingProgressViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
