using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.Data.Device;
using ZenriDex.ViewModels.Scheduler;

namespace ZenriDex.Views.Devices
{
    // A schedule of a lawn mower (new when scheduleId is null): the time, the days, the modes and mowing or docking.
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LawnMowerSchedulerDetailsPage : ContentPage
    {
        public LawnMowerSchedulerDetailsPage(string scheduleId, string deviceId, string clusterId, string endpoint)
        {
            InitializeComponent();
            BindingContext = new LawnMowerSchedulerDetailsPageViewModel(scheduleId, clusterId, endpoint, deviceId);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((LawnMowerSchedulerDetailsPageViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((LawnMowerSchedulerDetailsPageViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
