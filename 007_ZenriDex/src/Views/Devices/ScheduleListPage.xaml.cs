/*
 * Shows a device's schedule list, backed by a view model built for one device, cluster and
 * endpoint, which the page notifies as it appears and disappears.
 */
using System;
using FFImageLoading.Forms;
using ZenriDex.ViewModels.Devices;
using ZenriDex.Views.Devices;
using Xamarin.Forms;

namespace ZenriDex.Views.Devices{
    public partial class ScheduleListPage : ContentPage {

        public ScheduleListPage(string deviceId, string clusterId, string endpoint) {
            InitializeComponent();
            BindingContext = new SchedulerPageViewModel(deviceId, Navigation, clusterId, endpoint);
            // Clearing the selection right away stops the row staying highlighted, so tapping the
            // same row again raises the event again.
            listView.ItemSelected += (sender, e) => ((ListView) sender).SelectedItem = null;
        }
            
        protected override void OnAppearing() {
            ((SchedulerPageViewModel) BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
            base.OnAppearing();
        }

        protected override void OnDisappearing() {
            ((SchedulerPageViewModel) BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
            base.OnDisappearing();
        }
    }
}
