/*
 * Code-behind for a list page: the constructor loads the compiled layout and binds a view model
 * that receives the page's Navigation. List taps are cleared as they happen, and showing or hiding
 * the page is passed on to the view model's active and inactive handlers.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using ZenriDex.Helper;
using ZenriDex.ViewModels.Devices;
using FFImageLoading.Svg.Forms;
using FFImageLoading.Transformations;

namespace ZenriDex.Views.Devices
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddDeviceDeviceListForInstructionsPage: ContentPage
    {
        public AddDeviceDeviceListForInstructionsPage()
        {
            InitializeComponent();

            BindingContext = new AddDeviceDeviceListForInstructionsPageViewModel(Navigation);

            // Resetting SelectedItem leaves no row highlighted and lets the same row be tapped
            // again; the reset raises ItemSelected once more with a null item.
            listView.ItemSelected += (sender, e) =>
            {
                ((ListView)sender).SelectedItem = null;
            };
        }

        protected override void OnAppearing()
        {
            // The cast relies on BindingContext still holding the view model set in the
            // constructor; any other type throws InvalidCastException.
            base.OnAppearing();
            ((AddDeviceDeviceListForInstructionsPageViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((AddDeviceDeviceListForInstructionsPageViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
