/*
 * A Xamarin.Forms page that builds a view model from a device id, endpoint, cluster id and its own
 * timePicker, binds to it, and tells it when the page appears or disappears.
 */
using ZenriDex.ViewModels.Devices;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Devices
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TimerPage : ContentPage
    {
        private TimerPageViewModel timerPageViewModel;

        public TimerPage(string deviceId, string endpoint, string clusterId)
        {
            InitializeComponent();
            // InitializeComponent must run first, because it creates the timePicker control that
            // the view model receives.
            timerPageViewModel = new TimerPageViewModel(deviceId, timePicker, endpoint, clusterId);
            BindingContext = timerPageViewModel;
        }

        protected override void OnAppearing()
        {
            timerPageViewModel.OnViewModelActiveAsync(this, new EventArgs());
            base.OnAppearing();

        }

        protected override void OnDisappearing()
        {
            timerPageViewModel.OnViewModelInactiveAsync(this, new EventArgs());
            base.OnDisappearing();
        }
    }
}
