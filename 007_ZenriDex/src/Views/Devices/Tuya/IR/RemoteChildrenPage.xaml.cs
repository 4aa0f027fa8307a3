/*
 * The remotes of an IR hub: the devices its attribute 0000 (cluster F200) lists, each opening its remote; the
 * toolbar adds another one (SelectCategoryPage). The list follows the hub's reports while the page is shown.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.Data.Device;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using ZenriDex.ViewModels.Devices.Tuya.IR;

namespace ZenriDex.Views.Devices.Tuya.IR
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RemoteChildrenPage : ContentPage
    {
        private readonly string deviceId;
        private readonly string endpoint;
        private readonly IDeviceService deviceService;

        /// <summary>
        /// The list's ItemsSource. LoadRemotes clears and refills this same collection, so the
        /// ListView updates without ItemsSource being reassigned.
        /// </summary>
        private readonly ObservableCollection<RemoteChildViewModel> remotes = new ObservableCollection<RemoteChildViewModel>();

        public RemoteChildrenPage(string deviceId, string endpoint)
        {
            InitializeComponent();
            this.deviceId = deviceId;
            this.endpoint = endpoint;
            deviceService = DependencyService.Get<IDeviceService>();
            listView.ItemsSource = remotes;
            // The selection is cleared at once, so the same row can be chosen again; opening a
            // remote is left to the row's own view model, which has OpenVisible set.
            listView.ItemSelected += (sender, e) => listView.SelectedItem = null;
            addRemoteItem.Command = new Command(() => Navigation.PushAsync(new SelectCategoryPage(deviceId, endpoint)));
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The subscription lasts only while the page is shown. LoadRemotes also runs on every
            // appearing, which picks up changes reported while the page was hidden.
            MessagingCenter.Subscribe<object, Tuple<DeviceReportDatum, string, string>>(this, Constants.Messages.DEVICE_CHANGED, OnDeviceChanged);
            LoadRemotes();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            MessagingCenter.Unsubscribe<object, Tuple<DeviceReportDatum, string, string>>(this, Constants.Messages.DEVICE_CHANGED);
        }

        private void OnDeviceChanged(object sender, Tuple<DeviceReportDatum, string, string> change)
        {
            // Only reports about this hub reload the list; reports about its remotes or other
            // devices are ignored.
            if (change?.Item1?.id == deviceId)
            {
                // Reports may arrive off the main thread, so the bound collection is refilled on
                // the main thread.
                Device.BeginInvokeOnMainThread(LoadRemotes);
            }
        }

        private void LoadRemotes()
        {
            var incap = Helper.Helper.TryGetIncap(deviceService.GetDevice(deviceId), deviceId, endpoint, "F200");
            // Clearing first means that a hub whose list is now empty shows no rows.
            remotes.Clear();
            // The F200 attribute 0000 is read as a list of device ids. When it is not found as a
            // list, an empty list is used and the page shows no remotes.
            foreach (var id in Helper.Helper.TryGetAttribute<List<string>>(incap, "0000") ?? new List<string>())
            {
                var remote = deviceService.GetDevice(id);
                // Ids with no device known to the device service are skipped rather than shown as
                // empty rows.
                if (remote != null)
                {
                    remotes.Add(new RemoteChildViewModel(remote)
                    {
                        Id = remote.id,
                        Name = remote.name,
                        Icon = Helper.Helper.GetImage(true, remote)[0],
                        OpenVisible = true
                    });
                }
            }
        }
    }
}
