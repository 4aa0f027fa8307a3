/*
 * Code-behind that makes its own view model the binding context, then signals that view model on
 * every appearance so the bound switch row can load or refresh.
 */
using System;
using ZenriDex.ViewModels.Devices.Tuya;
using Xamarin.Forms;

namespace ZenriDex.Views.Devices.Tuya {
    public partial class TuyaRobotVaccumAdvancedSettingsPage : ContentPage {
        public TuyaRobotVaccumAdvancedSettingsPage() {
            InitializeComponent();
            BindingContext = new TuyaRobotVaccumAdvancedSettingsPageViewModel();
        }

        /// <summary>
        /// Casts BindingContext back to the constructor's view model, so assigning another context
        /// type would throw here.
        /// </summary>
        protected override void OnAppearing() {
            base.OnAppearing();

            ((TuyaRobotVaccumAdvancedSettingsPageViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }
    }
}
