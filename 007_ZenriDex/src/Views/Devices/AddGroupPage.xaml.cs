/*
 * Creates a view model for the given device id and endpoint, binds the page to it, and forwards
 * the page's appearing and disappearing to the view model's active and inactive handlers.
 */
using ZenriDex.ViewModels.Devices;
using System;
using Xamarin.Forms;

namespace ZenriDex.Views.Devices
{
    public partial class AddGroupPage : ContentPage
    {
        AddGroupPageViewModel addGroupPageViewModel;

        public AddGroupPage(string deviceId,string endpoint)
        {
            InitializeComponent();

            addGroupPageViewModel = new AddGroupPageViewModel(deviceId,endpoint);
            BindingContext = addGroupPageViewModel;

            // Clearing the selection right away leaves no row highlighted and lets the same row be
            // tapped again.
            this.listView.ItemSelected += (sender, e) =>
            {
                ((ListView)sender).SelectedItem = null;
            };
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs each time the page is shown, not only once after construction.
            addGroupPageViewModel.OnViewModelActiveAsync(this, new EventArgs());
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            addGroupPageViewModel.OnViewModelInactiveAsync(this, new EventArgs());
        }
    }
}
