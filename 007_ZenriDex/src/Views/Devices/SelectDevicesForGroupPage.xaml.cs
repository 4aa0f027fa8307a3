using System;

using Xamarin.Forms;

using ZenriDex.ViewModels.Devices;

namespace ZenriDex.Views.Devices
{
    public partial class SelectDevicesForGroupPage : ContentPage
    {
        private SelectDevicesForGroupViewModel selectDevicesFroGroupViewModel;

        public SelectDevicesForGroupPage(string deviceId, string endpoint)
        {
            InitializeComponent();
            selectDevicesFroGroupViewModel = new SelectDevicesForGroupViewModel(deviceId, endpoint);

            BindingContext = selectDevicesFroGroupViewModel;

            //Disable highlighting the selected item
            listView.ItemSelected += (sender, e) =>
            {
                (sender as ListView).SelectedItem = null;
            };
        }

        /// <summary>
        /// On Appearing call the OnViewModelActiveAsync behavior to load the data
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            selectDevicesFroGroupViewModel.OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        /// <summary>
        /// On disappearing release the bindings of the ViewModel
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            selectDevicesFroGroupViewModel.OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
