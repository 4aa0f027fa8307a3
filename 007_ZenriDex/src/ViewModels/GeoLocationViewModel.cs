/*
 * The home location and geofence page: like the hub location page it pins the gateway's saved location
 * (GA geofence/get_location) and saves or removes a tapped one; it also switches geofencing of the gateway
 * on or off (geofence/set_status) and sets the radius drawn around the pin (geofence/get_radius, set_radius).
 * With a CreateHomesViewModel the location is only handed back to the home being created.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenriDex.Helper;
using ZenriDex.Manager.Theme;
using ZenriDex.ViewModels.Homes;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace ZenriDex.ViewModels
{
    /// <summary>
    /// Has the same two modes as the hub location page, chosen by createHomesViewModel, and adds a
    /// geofence. The slider value in meters is the radius, and DrawCircle redraws the circle around
    /// the pin whenever a location is shown or the slider changes.
    /// </summary>
    public class GeoLocationViewModel : ViewModelBaseFody
    {
        readonly INavigation navigation;
        readonly CreateHomesViewModel createHomesViewModel;

        /// <summary>
        /// The page's map, set by the page on each appearance.
        /// </summary>
        public Map map;

        /// <summary>
        /// isModal decides only how Close leaves the page. Saving in home mode pops the modal stack
        /// whatever isModal says.
        /// </summary>
        public GeoLocationViewModel(INavigation navigation, CreateHomesViewModel createHomesViewModel, bool isModal)
        {
            this.navigation = navigation;
            this.createHomesViewModel = createHomesViewModel;
            MapOpacity = 1;
            // The radius range is 100 to 1000 m, and the slider starts at the minimum until a
            // saved radius is loaded.
            RangeMinimum = 100;
            RangeMaximum = 1000;
            SliderSelectedValue = RangeMinimum;
            RangeStartMarker = Helper.Helper.GetLocalizedString("radius_description");
            SaveLocationCommand = new Command(async () => await SaveLocationAsync());
            RemoveLocationCommand = new Command(async () => await RemoveLocationAsync());
            ClosePopupCommand = new Command(async () => await (isModal ? navigation.PopModalAsync() : navigation.PopAsync()));
            // DrawCircle reads the radius from SliderSelectedValue rather than from the command
            // argument.
            SliderValueChangedCommand = new Command<double>(radius => DrawCircle());
        }

        public ICommand MoveToRegionCommand { get; set; }
        public ICommand AddPinCommand { get; set; }
        public ICommand SaveLocationCommand { get; }
        public ICommand RemoveLocationCommand { get; }
        public ICommand ClosePopupCommand { get; }
        public ICommand SliderValueChangedCommand { get; }

        public Position Position { get; set; }
        public bool LocationExists { get; set; }
        public bool GeoFencingEnabled { get; set; }
        public double SliderSelectedValue { get; set; }
        public double RangeMinimum { get; set; }
        public double RangeMaximum { get; set; }
        public string RangeStartMarker { get; set; }
        /// <summary>
        /// Math.Round rounds half to even, so 250.4 shows "250 m" and 250.5 also shows "250 m".
        /// </summary>
        public string RangeEndMarker => Math.Round(SliderSelectedValue) + " m";
        public Distance GeoFenceRadius => Distance.FromMeters(SliderSelectedValue);
        /// <summary>
        /// The hint shows while geofencing is on and the slider sits at or below the 100 m minimum.
        /// </summary>
        public bool ShowRadiusHint => GeoFencingEnabled && SliderSelectedValue <= RangeMinimum;
        public double MapOpacity { get; set; }
        public bool IsLoading { get; set; }
        public bool IsSaving { get; set; }
        public bool IsRemoving { get; set; }
        public bool IsFinished => !IsLoading;
        public bool IsNotSavingAndRemoving => !IsSaving && !IsRemoving;
        public bool ShowRemoveButton => LocationExists && createHomesViewModel == null && !IsSaving && !IsRemoving;

        public override async void OnViewModelActive(Page sender, EventArgs eventArgs)
        {
            if (createHomesViewModel != null)
            {
                if (createHomesViewModel.Latitude.HasValue && createHomesViewModel.Longitude.HasValue)
                    ShowLocation(new Position(createHomesViewModel.Latitude.Value, createHomesViewModel.Longitude.Value));
                return;
            }

            IsLoading = true;
            try
            {
                // The status comes from the cached selected gateway, not from a request. Comparing
                // with true makes a missing gateway or a missing status count as disabled.
                GeoFencingEnabled = GatewayService.GetSelectedGateway()?.geofence_status == true;
                var radius = await GatewayService.GetGeoFenceRadiusAsync();
                if (string.Equals(radius?.status, "ok"))
                    SliderSelectedValue = Math.Max(RangeMinimum, Math.Min(RangeMaximum, radius.data));
                // The radius is loaded before the location, so the circle that ShowLocation draws
                // already uses the saved radius. An exception in the radius request also skips the
                // location load.
                var response = await GatewayService.GetGatewayLocationAsync();
                if (string.Equals(response?.status, "ok") && response.data != null)
                    ShowLocation(new Position(response.data.latitude, response.data.longitude));
            }
            catch (Exception e)
            {
                Logger.Error("Exception: " + e.Message, PlatformInterfaces.LogsToWrite.ViewmodeLogs, nameof(OnViewModelActive));
            }
            IsLoading = false;
        }

        void ShowLocation(Position position)
        {
            Position = position;
            LocationExists = true;
            map?.Pins.Clear();
            AddPinCommand?.Execute(new Pin { Type = PinType.Place, Position = position, Label = Helper.Helper.GetLocalizedString("location_pin_label") });
            MoveToRegionCommand?.Execute(MapSpan.FromCenterAndRadius(position, Distance.FromKilometers(1)));
            // DrawCircle runs after LocationExists is set to true, because it draws nothing
            // without a location.
            DrawCircle();
        }

        /// <summary>
        /// Returns early without a map or a location. It clears all map elements but leaves the
        /// pin, which lives in Pins. It then adds the circle only while geofencing is enabled, so a
        /// redraw with geofencing off leaves no circle.
        /// </summary>
        void DrawCircle()
        {
            if (map == null || !LocationExists)
                return;
            map.MapElements.Clear();
            if (GeoFencingEnabled)
            {
                map.MapElements.Add(new Circle
                {
                    Center = Position,
                    Radius = GeoFenceRadius,
                    StrokeColor = ThemeManager.MainAppColor,
                    StrokeWidth = (float)Constants.GeoFenceConstants.CricleConstants.StrokeWidth,
                    FillColor = Constants.GeoFenceConstants.CricleConstants.FillColor,
                });
            }
        }

        async Task SaveLocationAsync()
        {
            if (createHomesViewModel != null)
            {
                createHomesViewModel.SetLocation(Position.Latitude, Position.Longitude);
                await navigation.PopModalAsync();
                return;
            }

            IsSaving = true;
            try
            {
                // Three requests run in sequence: location, geofence status and, when enabled, the
                // radius. LocationExists and the toast follow the location response alone.
                var response = await GatewayService.SetGatewayLocationAsync(Position.Latitude, Position.Longitude);
                await GatewayService.SetGeofenceStatusAsync(GeoFencingEnabled);
                if (GeoFencingEnabled)
                    await GatewayService.SetGeoFenceRadiusAsync((int)Math.Round(SliderSelectedValue));
                LocationExists = string.Equals(response?.status, "ok");
                ShowToast(Helper.Helper.GetLocalizedString(LocationExists ? "edit_location_save_location" : "unknown_error_message"));
            }
            catch (Exception e)
            {
                Logger.Error("Exception: " + e.Message, PlatformInterfaces.LogsToWrite.ViewmodeLogs, nameof(SaveLocationAsync));
                ShowToast(Helper.Helper.GetLocalizedString("unknown_error_message"));
            }
            IsSaving = false;
        }

        async Task RemoveLocationAsync()
        {
            IsRemoving = true;
            try
            {
                var response = await GatewayService.RemoveGatewayLocationAsync();
                if (string.Equals(response?.status, "ok"))
                {
                    LocationExists = false;
                    map?.Pins.Clear();
                    // A successful removal clears both the pin and the geofence circle.
                    map?.MapElements.Clear();
                }
                // The toast is chosen after the update. A status of "ok" has just cleared
                // LocationExists, which gives the removed message. Any other status leaves it
                // true, which gives the error message.
                ShowToast(Helper.Helper.GetLocalizedString(LocationExists ? "unknown_error_message" : "edit_location_remove_location"));
            }
            catch (Exception e)
            {
                Logger.Error("Exception: " + e.Message, PlatformInterfaces.LogsToWrite.ViewmodeLogs, nameof(RemoveLocationAsync));
                ShowToast(Helper.Helper.GetLocalizedString("unknown_error_message"));
            }
            IsRemoving = false;
        }
    }
}
