using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.Data.Device;
using ZenriDex.ViewModels.Scheduler;

namespace ZenriDex.Views.Devices
{
    // A schedule of a device's on/off switch (new when scheduleId is null): the time, the days, the modes and on or off.
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OnOffSchedulerDetailsPage : ContentPage
    {
        public OnOffSchedulerDetailsPage(string scheduleId, string deviceId, string clusterId, string endpoint)
        {
            InitializeComponent();
            BindingContext = new OnOffSchedulerDetailsPageViewModel(scheduleId, clusterId, endpoint, deviceId, DependencyService.Get<IDeviceService>().GetDevice(deviceId)?.dalrofenId);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((OnOffSchedulerDetailsPageViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((OnOffSchedulerDetailsPageViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
