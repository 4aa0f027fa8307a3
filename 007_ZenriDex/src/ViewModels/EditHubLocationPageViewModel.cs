/*
 * The map page that sets where the gateway stands (sunrise and sunset rules need it), or, when a
 * CreateHomesViewModel is given, where the home being created stands. Activation moves the map
 * to the saved location and pins it; a tap on the map (page code) sets Position and pins it
 * through AddPinCommand, which MapBehavior supplies. Save stores Position, Remove deletes the
 * gateway's saved location.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using ZenriDex.ViewModels.Homes;

namespace ZenriDex.ViewModels
{
    /// <summary>
    /// Two modes are chosen by createHomesViewModel. When it is non-null, the page only reads and
    /// writes the home being created and makes no GatewayService call. When it is null, the page
    /// loads, saves and removes the gateway's location.
    /// </summary>
    public class EditHubLocationPageViewModel : ViewModelBaseFody
    {
        readonly INavigation navigation;
        /// <summary>
        /// Null means gateway mode. Non-null means home-creation mode, which also keeps
        /// ShowRemoveButton false whatever HasLocation is.
        /// </summary>
        readonly CreateHomesViewModel createHomesViewModel;

        /// <summary>
        /// The page's map, set by the page on each appearance.
        /// </summary>
        public Map map;

        public EditHubLocationPageViewModel(INavigation navigation, CreateHomesViewModel createHomesViewModel)
        {
            this.navigation = navigation;
            this.createHomesViewModel = createHomesViewModel;
            MapOpacity = 1;
            SaveLocationCommand = new Command(async () => await SaveLocationAsync());
            RemoveLocationCommand = new Command(async () => await RemoveLocationAsync());
            ClosePopupCommand = new Command(async () => await navigation.PopModalAsync());
        }

        /// <summary>
        /// Both map commands are set from outside and are null until then. ShowLocation calls them
        /// with ?., so a location shown before they are set still updates Position and HasLocation
        /// but adds no pin and does not move the map.
        /// </summary>
        public ICommand MoveToRegionCommand { get; set; }
        public ICommand AddPinCommand { get; set; }
        public ICommand SaveLocationCommand { get; }
        public ICommand RemoveLocationCommand { get; }
        public ICommand ClosePopupCommand { get; }

        public Position Position { get; set; }
        public Distance GeoFenceRadius { get; set; }
        public double MapOpacity { get; set; }
        public bool HasLocation { get; set; }
        public bool IsLoading { get; set; }
        public bool IsSaving { get; set; }
        public bool IsRemoving { get; set; }
        /// <summary>
        /// Derived flags for the page. For example, ShowRemoveButton is true only while a location
        /// is known, the page is in gateway mode and neither a save nor a remove is running; it
        /// turns false as soon as IsSaving is set.
        /// </summary>
        public bool IsFinished => !IsLoading;
        public bool IsNotSavingAndRemoving => !IsSaving && !IsRemoving;
        public bool ShowRemoveButton => HasLocation && createHomesViewModel == null && !IsSaving && !IsRemoving;

        /// <summary>
        /// In home mode a location is shown only when both nullable coordinates have values;
        /// Latitude 52.5 with a null Longitude shows nothing. In gateway mode, IsLoading brackets
        /// the request.
        /// </summary>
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
                var response = await GatewayService.GetGatewayLocationAsync();
                // The status must equal "ok" exactly (ordinal, case-sensitive) and data must be
                // present. Otherwise the map and HasLocation keep whatever they held before.
                if (string.Equals(response?.status, "ok") && response.data != null)
                    ShowLocation(new Position(response.data.latitude, response.data.longitude));
            }
            catch (Exception e)
            {
                Logger.Error("Exception: " + e.Message, PlatformInterfaces.LogsToWrite.ViewmodeLogs, nameof(OnViewModelActive));
            }
            // This line sits after the try/catch, so a thrown request still ends the loading
            // state.
            IsLoading = false;
        }

        /// <summary>
        /// Pins are cleared before the new pin is added, so at most the one pin from this call
        /// remains. The region is centred on the position with a 1 km radius.
        /// </summary>
        void ShowLocation(Position position)
        {
            Position = position;
            HasLocation = true;
            map?.Pins.Clear();
            AddPinCommand?.Execute(new Pin { Type = PinType.Place, Position = position, Label = Helper.Helper.GetLocalizedString("location_pin_label") });
            MoveToRegionCommand?.Execute(MapSpan.FromCenterAndRadius(position, Distance.FromKilometers(1)));
        }

        /// <summary>
        /// Home mode hands the current Position back through SetLocation and closes the modal
        /// without any gateway request. Gateway mode sends Position to the gateway.
        /// </summary>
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
                var response = await GatewayService.SetGatewayLocationAsync(Position.Latitude, Position.Longitude);
                // HasLocation follows this response alone. A failed save after a successful load
                // therefore sets it to false and hides the remove button.
                HasLocation = string.Equals(response?.status, "ok");
                ShowToast(Helper.Helper.GetLocalizedString(HasLocation ? "edit_location_save_location" : "unknown_error_message"));
            }
            catch (Exception e)
            {
                Logger.Error("Exception: " + e.Message, PlatformInterfaces.LogsToWrite.ViewmodeLogs, nameof(SaveLocationAsync));
                ShowToast(Helper.Helper.GetLocalizedString("unknown_error_message"));
            }
            IsSaving = false;
        }

        /// <summary>
        /// HasLocation and the pin change only when the status is "ok". On any other status the
        /// earlier location stays shown.
        /// </summary>
        async Task RemoveLocationAsync()
        {
            IsRemoving = true;
            try
            {
                var response = await GatewayService.RemoveGatewayLocationAsync();
                if (string.Equals(response?.status, "ok"))
                {
                    HasLocation = false;
                    map?.Pins.Clear();
                }
                // The toast is chosen after the update. A response of "ok" has just set
                // HasLocation to false, which gives the removed message. Any other status leaves
                // HasLocation true from the earlier load, which gives the error message.
                ShowToast(Helper.Helper.GetLocalizedString(HasLocation ? "unknown_error_message" : "edit_location_remove_location"));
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
