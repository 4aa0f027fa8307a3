using System;
using ZenriDex.ViewModels.Geofencing;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Geofencing
{
    [XamlFilePath("Views/Geofencing/ManageLocationPage.xaml")]
    public partial class ManageLocationPage : ContentPage
    {
        private ManageLocationViewModel viewModel;

        public ManageLocationPage(bool isModal = false)
        {
            InitializeComponent();

            viewModel = new ManageLocationViewModel(Navigation, isModal);

            BindingContext = viewModel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            viewModel.OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            viewModel.OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
