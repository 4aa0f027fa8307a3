/*
 * The constructor copies the phone's name and tracking flag, reads the selected gateway from the
 * app's State and wires the commands. The text entry writes PhoneName, SelectedItemCommand moves
 * the check mark, and DoneCommand builds a new PhoneModel that keeps the original Id. Frame
 * opacity and whether modes can be picked are computed on each read from the geofence status and
 * the tracking flag.
 */
using System.Collections;
using System.Linq;
using System.Windows.Input;
using ZenriDex.Data.Phone.Model;
using ZenriDex.Resx;
using Xamarin.Forms;
using static ZenriDex.Helper.Constants.DevicesGroup.GeofenceCluster;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels
{
    // A phone's location settings: its name (hidden in the device details version), tracking on or
    // off and its mode (BottomSheetModel<PhoneModes> items, the checked one selected). Done returns a
    // PhoneModel with the chosen values; nothing can be changed while the gateway's geofencing is off.
    public class LocationSettingsPresenterViewModel : BottomSheetControlViewModel
    {
        public LocationSettingsPresenterViewModel(string title, PhoneModel phoneModel, IList phoneModes, bool useDeviceDetailsVersion)
            : base(title, true, true)
        {
            Modes = phoneModes;
            UseDeviceDetailsVersion = useDeviceDetailsVersion;
            PhoneName = phoneModel.Name;
            IsTrackLocationOn = phoneModel.IsTrackLocationOn;
            // Application.Current must be the App with State set; with no selected gateway,
            // geofencing counts as off.
            var gateway = ((App)Application.Current).State.SelectedGateway;
            IsGatewayGeofenceStatus = gateway?.geofence_status == true;
            // rbac 1 picks the owner text; any other value, or no gateway, picks the user text.
            EnableGeofencingText = Helper.Helper.GetLocalizedString(gateway?.rbac == 1 ? nameof(AppResources.enable_geofencing_owner_text) : nameof(AppResources.enable_geofencing_user_text));
            OnTextChanged = new Command<string>(text => PhoneName = text);
            SelectedItemCommand = new Command<BottomSheetModel>(selected =>
            {
                // Checks the tapped item and unchecks every other BottomSheetModel, so at most one
                // is checked.
                foreach (var item in Modes.OfType<BottomSheetModel>())
                    item.SelectedIconVisibility = item == selected;
            });
            DoneCommand = new Command(() => SelectedAction?.Invoke(new PhoneModel
            {
                Id = phoneModel.Id,
                Name = PhoneName,
                IsTrackLocationOn = IsTrackLocationOn,
                PhoneMode = Modes.OfType<BottomSheetModel<PhoneModes>>().FirstOrDefault(item => item.SelectedIconVisibility)?.Value ?? phoneModel.PhoneMode
            }));
        }

        public IList Modes { get; }
        public bool UseDeviceDetailsVersion { get; }
        public string PhoneName { get; set; }
        public bool IsTrackLocationOn { get; set; }
        public bool IsGatewayGeofenceStatus { get; }
        public string EnableGeofencingText { get; }
        public double FrameOpacitiy => IsGatewayGeofenceStatus ? 1 : 0.5;
        /// <summary>
        /// Modes can be picked only while both geofencing and tracking are on.
        /// </summary>
        public bool ModeSelectable => IsGatewayGeofenceStatus && IsTrackLocationOn;

        public ICommand OnTextChanged { get; }
        public ICommand OnEntryFocussed { get; set; }
        public ICommand SelectedItemCommand { get; }
    }
}
