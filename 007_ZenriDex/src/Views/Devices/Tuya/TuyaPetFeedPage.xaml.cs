/*
 * Creates its own view model from the device id, endpoint and Incap value, then tells it when the
 * page appears and disappears so it can start and stop its work.
 */
using ZenriDex.Models.Responses;
using ZenriDex.ViewModels.Devices.Tuya;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Devices.Tuya
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TuyaPetFeedPage : ContentPage
    {
        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((TuyaPetFeedPageViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((TuyaPetFeedPageViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }


        public TuyaPetFeedPage(string deviceId, string endpoint, Incap incap)
        {
            InitializeComponent();

            // OnAppearing and OnDisappearing depend on this assignment.
            BindingContext = new TuyaPetFeedPageViewModel(deviceId, endpoint, incap);
        }
    }
}
