/*
 * Shows a camera's night vision mode as a tappable panel row and lets the user pick a new one from
 * a bottom sheet. The constructor reads attribute "0027" from the initial Outcap through SetUI,
 * and UpdateControl repeats that read whenever a new Outcap arrives. A tap builds the picker with
 * the current mode ticked and awaits the user's choice. A different choice is sent to the device
 * service on a background task.
 */
using ZenriDex.Controls.BottomSheetControl;
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views;
using ZenriDex.Helper;
using static ZenriDex.Helper.Constants.DevicesGroup.CameraCluster.C38A;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport.TuyaCameraNightVisionModeControl
{
    public partial class TuyaCameraNightVisionModeControl : StackLayout
    {
        public TuyaCameraNightVisionModeControl(Data.Device.IDeviceService deviceService, string deviceId, string endpoint, Outcap outcap)
        {
            InitializeComponent();

            // The view model receives every constructor argument, so the bindings for
            // NightModeValue and NightModeTappedCommand resolve against it.
            BindingContext = new TuyaCameraNightVisionModeControlModel(deviceService, deviceId, endpoint, outcap);
        }
    }

    public class TuyaCameraNightVisionModeControlModel : ControlModelBase
    {
        protected Data.Device.IDeviceService DeviceService { get; }

        /// <summary>
        /// Holds the last mode read from an Outcap. The picker uses it to tick the current item,
        /// and OnNightModeChanged uses it to skip unchanged choices.
        /// </summary>
        public TuyaNightMode NightMode;

        public TuyaCameraNightVisionModeControlModel(Data.Device.IDeviceService deviceService, string deviceId, string endpoint, Outcap outcap) : base("C38A", endpoint)
        {
            this.DeviceID = deviceId;
            this.endpoint = endpoint;

            this.DeviceService = deviceService;
            SetUI(outcap);

            NightModeTappedCommand = new Command(OnNightModeTapped);
        }

        public ICommand NightModeTappedCommand { get; }

        private string nightModeValue;
        public string NightModeValue
        {
            get { return nightModeValue; }
            set => SetProperty(ref nightModeValue, value);
        }

        void SetUI(Outcap outcap)
        {
            // NightMode is overwritten even when the value matches no case. In that case the
            // default branch keeps the previous label, or none on first load.
            NightMode = Helper.Helper.TryGetAttribute<TuyaNightMode>(outcap, "0027");

            switch (NightMode)
            {
                case TuyaNightMode.Auto:
                    NightModeValue = Helper.Helper.GetLocalizedString("tuya_camera_dp_night_mode_auto");
                    break;
                case TuyaNightMode.IRMode:
                    NightModeValue = Helper.Helper.GetLocalizedString("tuya_camera_dp_night_mode_ir_mode");
                    break;
                case TuyaNightMode.ColorMode:
                    NightModeValue = Helper.Helper.GetLocalizedString("tuya_camera_dp_night_mode_color_mode");
                    break;
                default:
                    break;
            }
        }

        public override void UpdateControl(Outcap outcap)
        {
            SetUI(outcap);
        }

        private async void OnNightModeTapped(object obj)
        {
            var items = new ObservableCollection<BottomSheetModel<string>>
            {
                new BottomSheetModel<string> { Caption = Helper.Helper.GetLocalizedString("tuya_camera_dp_night_mode_auto"), Tag = TuyaNightMode.Auto},
                new BottomSheetModel<string> { Caption = Helper.Helper.GetLocalizedString("tuya_camera_dp_night_mode_ir_mode"), Tag = TuyaNightMode.IRMode},
                new BottomSheetModel<string> { Caption = Helper.Helper.GetLocalizedString("tuya_camera_dp_night_mode_color_mode"), Tag = TuyaNightMode.ColorMode},
            };

            items.ToList().ForEach(item =>
            {
                // Tag holds a boxed TuyaNightMode, so the static Equals compares enum values
                // rather than references. ToList copies only the list, so the flag is set on the
                // same items the picker shows.
                if (Equals(item.Tag, NightMode))
                {
                    item.SelectedIconVisibility = true;
                }
            });

            string pickerTitle = Helper.Helper.GetLocalizedString("tuya_camera_dp_title");
            string doneButtonKey = Helper.Helper.GetLocalizedString("save");

            var result = await BottomSheetControl.DisplayBottomSheet(new PickerPresenter(pickerTitle, items, doneButtonKey, true, true), default) as BottomSheetModel<string>;

            // A null result means the sheet closed without a choice. Choosing the already active
            // mode also leads to no write.
            if (result != null && (TuyaNightMode)result.Tag != NightMode)
            {
                OnNightModeChanged((TuyaNightMode)result.Tag);
            }
        }

        private void OnNightModeChanged(TuyaNightMode nightMode)
        {
            if (NightMode != nightMode)
            {
                // NightMode is not set here, so the label changes only after a later UpdateControl
                // brings the new attribute value.
                Task.Run(() =>
                {
                    var values = new List<Value>();
                    // The new mode is written to the same attribute id that SetUI reads, as its
                    // integer value passed through GetHexFromInt with 2.
                    values.Add(new Value { id = "0027", value = Helper.Helper.GetHexFromInt((int)nightMode, 2) });

                    this.DeviceService.WriteAttributes(DeviceID, endpoint, "C38A", values, null);
                });
            }
        }
    }
}
