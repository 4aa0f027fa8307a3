/*
 * Sets up a Xamarin.Forms page for the given hub and binds it to a view model built from the
 * page's Navigation and that hub. Appearing and disappearing are passed on to the view model's
 * active and inactive handlers. Two entry handlers turn typed text to upper case.
 */
using System;

using Xamarin.Forms;
using ZenriDex.Helper;
using ZenriDex.ViewModels.Gateways;

using ZenriDex.Controls;


namespace ZenriDex.Views.Gateways
{
    public partial class AddHubActivatePage : ContentPage
    {
        AddHubActivateViewModel addHubActivateViewModel;
        AddHub hub;

        public AddHubActivatePage(AddHub hub)
        {
            InitializeComponent();
            this.hub = hub;

            addHubActivateViewModel = new AddHubActivateViewModel(Navigation, hub);
            BindingContext = addHubActivateViewModel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, so the view model is reactivated each time the page
            // returns to the screen.
            addHubActivateViewModel.OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            addHubActivateViewModel.OnViewModelInactiveAsync(this, EventArgs.Empty);
        }

        private void OnEntryOneTextChanged(object sender, TextChangedEventArgs e)
        {
            ((Entry)sender).Text = ((Entry)sender).Text.ToUpper();
            // When the first entry reaches three characters, such as "ab1" becoming "AB1", focus
            // moves on to entryTwo.
            if (((Entry)sender).Text.Length == 3)
            {
                ((Entry)entryTwo).Focus();
            }
        }

        private void OnEntryTwoTextChanged(object sender, TextChangedEventArgs e)
        {
            ((Entry)sender).Text = ((Entry)sender).Text.ToUpper();
        }
	}
}
