/*
 * Shows one device's history in a list whose view model is built from the device ID, asks that
 * view model for more entries when the last row appears, and tells it when the page becomes active
 * or inactive.
 */
using ZenriDex.Models;
using System.Collections.ObjectModel;
using System.Linq;
using ZenriDex.ViewModels;
using ZenriDex.ViewModels.Devices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Devices
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeviceHistoryPage : ContentPage
    {
        public DeviceHistoryPage(string deviceID, string title)
        {
            InitializeComponent();
            Title = title;
            BindingContext = new DeviceHistoryPageViewModel(deviceID);
            listView.ItemAppearing += (sender, e) =>
            {
                // The check compares references against the final element of the bound collection,
                // so more entries are requested only when the user reaches the current end.
                if (e.Item == ((ObservableCollection<HistoryPageModel>)listView.ItemsSource)?.Last())
                {
                    // Pins the reached row to the top, without animation, before more entries are
                    // requested.
                    listView.ScrollTo(e.Item, ScrollToPosition.Start, false);
                    ((DeviceHistoryPageViewModel)BindingContext).OnLoadMoreEventForDeviceAsync();
                }
            };
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((DeviceHistoryPageViewModel)BindingContext).OnViewModelActiveAsync(this, System.EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((DeviceHistoryPageViewModel)BindingContext).OnViewModelInactiveAsync(this, System.EventArgs.Empty);
        }
    }
}
