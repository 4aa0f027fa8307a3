/*
 * Lets the user pick a location by tapping a map, which places one pin and, when geofencing is
 * enabled, a circle of the view model's radius around it. The constructor creates and binds the
 * view model. OnAppearing activates it, redraws the circle for an existing location, hands it the
 * map and subscribes to the app's resume event. OnDisappearing undoes the activation and the
 * subscription. On resume the map's pins and elements are cleared and the view model is activated
 * again.
 */
using static ZenriDex.Helper.Constants;
using ZenriDex.Manager.Theme;
using ZenriDex.ViewModels;
using ZenriDex.ViewModels.Homes;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Geofencing
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GeoLocationPage : ContentPage
    {
        /// <summary>
        /// Shared by the lifecycle and event handlers; OnDisappearing reaches the same object
        /// through BindingContext.
        /// </summary>
        readonly GeoLocationViewModel viewModel;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="showCloseButton"></param>
        public GeoLocationPage(bool showCloseButton = false, CreateHomesViewModel createHomesViewModel = null, bool isModal = false)
        {
            InitializeComponent();
            viewModel = new GeoLocationViewModel(Navigation, createHomesViewModel, isModal);
            BindingContext = viewModel;
            closePopup.IsVisible = showCloseButton;
        }

        /// <summary>
        /// Wird im Lebenszyklus der Seite gerufen
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Activation runs before the checks below, so LocationExists and GeoFencingEnabled are
            // read after it.
            viewModel.OnViewModelActive(this, EventArgs.Empty);

            if (viewModel.LocationExists && viewModel.GeoFencingEnabled)
            {
                var circle = new Circle
                {
                    Center = viewModel.Position,
                    Radius = viewModel.GeoFenceRadius,
                    StrokeColor = ThemeManager.MainAppColor,
                    StrokeWidth = (float)GeoFenceConstants.CricleConstants.StrokeWidth,
                    FillColor = GeoFenceConstants.CricleConstants.FillColor,
                };

                // Clearing first keeps a single circle; without it each appearance would add
                // another.
                map.MapElements.Clear();
                map.MapElements.Add(circle);
            }

            viewModel.map = map;

            (Application.Current as App).OnResumeHandler += Handle_OnResumeHandler;
        }


        /// <summary>
        /// Wird im Lebenszyklus der Seite gerufen
        /// </summary>
        protected override void OnDisappearing()
        {
            // Removing the resume handler here matters because OnAppearing adds it on every
            // appearance, so without it the handler would run once per past appearance.
            base.OnDisappearing();

            ((ViewModelBaseFody)BindingContext).OnViewModelInactive(this, EventArgs.Empty);
            (Application.Current as App).OnResumeHandler -= Handle_OnResumeHandler;
        }


        #region Events

        /// <summary>
        /// Klick auf die Karte, um einen Pin zu setzen
        /// </summary>
        void Map_MapClicked(object sender, MapClickedEventArgs e)
        {
            Position position = e.Position;
            viewModel.Position = position;

            var pin = new Pin
            {
                Type = PinType.Place,
                Position = position,
                Label = Helper.Helper.GetLocalizedString("location_pin_label"),
            };

            // Old pins are removed so only the tapped position is marked; the new pin goes through
            // the view model's command, not straight into map.Pins.
            map.Pins.Clear();
            viewModel.AddPinCommand.Execute(pin);
            // Set so the next OnAppearing redraws the circle for this position.
            viewModel.LocationExists = true;

            // With geofencing off, existing map elements are left untouched.
            if (viewModel.GeoFencingEnabled)
            {
                var circle = new Circle
                {
                    Center = position,
                    Radius = viewModel.GeoFenceRadius,
                    StrokeColor = ThemeManager.MainAppColor,
                    StrokeWidth = (float)GeoFenceConstants.CricleConstants.StrokeWidth,
                    FillColor = GeoFenceConstants.CricleConstants.FillColor,
                };

                map.MapElements.Clear();
                map.MapElements.Add(circle);
            }
        }

        void Handle_OnResumeHandler(object sender, EventArgs e)
        {
            // Pins and circle are removed before reactivation, which clears the map the page has
            // drawn.
            map.MapElements?.Clear();
            map.Pins?.Clear();
            viewModel.OnViewModelActive(this, EventArgs.Empty);
        }
        #endregion
    }
}
