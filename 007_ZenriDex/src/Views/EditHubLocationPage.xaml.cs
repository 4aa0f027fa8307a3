/*
 * Lets the user choose a hub location by tapping a map. The page builds its view model with its
 * navigation and an optional homes view model, and uses it as the binding context. On each
 * appearance it activates the view model and hands it the map. Each tap stores the position and
 * replaces the map's pins through the view model's command.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Xaml;
using ZenriDex.Helper;
using ZenriDex.ViewModels;
using ZenriDex.ViewModels.Homes;
using static ZenriDex.Helper.Helper;

namespace ZenriDex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditHubLocationPage : ContentPage
    {
        private readonly EditHubLocationPageViewModel viewModel;

        public EditHubLocationPage(bool showCloseButton = false, CreateHomesViewModel createHomesViewModel = null)
        {
            InitializeComponent();

            viewModel = new EditHubLocationPageViewModel(Navigation, createHomesViewModel);

            BindingContext = viewModel;
            // The close button shows only when the caller asks for it.
            closePopup.IsVisible = showCloseButton;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            viewModel.OnViewModelActive(this, EventArgs.Empty);
            // Runs on every appearance, after the view model is activated.
            viewModel.map = map;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            ViewModelBaseFody baseViewModel = (ViewModelBaseFody)BindingContext;
            baseViewModel.OnViewModelInactive(this, EventArgs.Empty);
        }

        void Map_MapClicked(object sender, MapClickedEventArgs e)
        {
            var position = e.Position;
            viewModel.Position = position;

            var pin = new Pin
            {
                Type = PinType.Place,
                Position = position,
                Label = GetLocalizedString("location_pin_label")
            };
            // Clears earlier pins first, so the new pin replaces them rather than adding to them.
            map.Pins.Clear();
            viewModel.AddPinCommand.Execute(pin);
        }
    }
}
