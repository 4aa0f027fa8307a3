using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.ViewModels.Rule;

namespace ZenriDex.Views.Devices
{
    // A schedule of a thermostat (new when scheduleId is null): the time, the set point, a second set point after a
    // duration, the days and the modes; the time, duration and set point are picked on the hidden pickers.
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ThermostatSchedulerDetailsPage : ContentPage
    {
        public ThermostatSchedulerDetailsPage(string scheduleId, string deviceId, string clusterId, string endpoint)
        {
            InitializeComponent();
            BindingContext = new ThermostatSchedulerDetailsPageViewModel(Navigation, timePicker, durationPicker, temperaturePicker, scheduleId, clusterId, endpoint, deviceId);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((ThermostatSchedulerDetailsPageViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((ThermostatSchedulerDetailsPageViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
