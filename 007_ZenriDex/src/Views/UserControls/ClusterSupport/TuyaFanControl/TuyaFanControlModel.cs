/*
 * Presents a fan's controls (mode, speed, horizontal and vertical swing, direction) and sends the
 * user's changes to the device. Only the features whose attributes appear in the latest Incap
 * report are exposed. SetTuyaFanUI fills the properties from a report, both at construction and on
 * each UpdateControl. Bound commands open bottom-sheet pickers or step the speed, and property
 * setters then queue the matching device call on a background task. Most send paths first compare
 * the new value with the reported one, so loading a report does not echo values back to the
 * device.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenriDex.Controls.BottomSheetControl;
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views;
using ZenriDex.Data.Device;
using ZenriDex.Helper;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport.TuyaFanControl
{
    public class TuyaFanControlModel : ControlModelBase
    {
        /// <summary>
        /// The latest attribute report, which the swing and direction send checks compare against.
        /// UpdateControl replaces it before reloading the properties.
        /// </summary>
        public Incap incap;
        string modeValue;
        protected IDeviceService DeviceService { get; }

        /// <summary>
        /// Commands are created before SetTuyaFanUI runs, and SetTuyaFanUI reads the incap stored
        /// just above, so these assignments must stay in this order.
        /// </summary>
        public TuyaFanControlModel(IDeviceService deviceService,string deviceId, string gatewayId, string clusterId, string endpoint, Incap incap) : base(clusterId, endpoint, deviceId, gatewayId)
        {
            DeviceService = deviceService;
            this.incap = incap;
            OnModeTapped = new Command(ShowModeUI);
            OnSpeedTapped = new Command(OpenSpeedPicker);
            IncreaseSpeedCommand = new Command(IncreaseSpeed);
            DecreaseSpeedCommand = new Command(DecreaseSpeed);

            SetTuyaFanUI(incap);
        }

        /// <summary>
        /// Lowers the speed by one, with 1 as the floor. For example, FanSpeed 1 gives 0, which
        /// fails the check, so nothing happens. Going through TuyaFanSpeedSelected is what writes
        /// the new speed to the device.
        /// </summary>
        private void DecreaseSpeed(object obj)
        {
            var currentFanSpeed = FanSpeed;
            if (currentFanSpeed - 1 >= 1)
            {
                currentFanSpeed -= 1;
                TuyaFanSpeedSelected = (currentFanSpeed).ToString();
            }
           
        }

        /// <summary>
        /// Raises the speed by one, up to 24. For example, FanSpeed 10 sets TuyaFanSpeedSelected to
        /// "11", which is written to the device as "0B".
        /// </summary>
        private void IncreaseSpeed(object obj)
        {
            var currentFanSpeed = FanSpeed;
            if (currentFanSpeed + 1 <= 24)
            {
                currentFanSpeed += 1;
                TuyaFanSpeedSelected = (currentFanSpeed).ToString();
            }
            
        }

        /// <summary>
        /// Shows a slider over 1 to 24, with the current speed preselected. A null or empty result
        /// means nothing was chosen, and the speed is left alone.
        /// </summary>
        private async void OpenSpeedPicker(object obj)
        {
            var bottomSheetModels = Helper.Helper.PopulateSpeedValues(1,24);
            var saveText = Helper.Helper.GetLocalizedString("save");
            var result = await BottomSheetControl.DisplayBottomSheet(new ValueSliderPresenter(Helper.Helper.GetLocalizedString("tuya_fan_speed_dialog_tittle"), bottomSheetModels, FanSpeed.ToString(), null,false,saveText,false)) as string;

            if (result != null && !string.IsNullOrEmpty(result))
            {
                TuyaFanSpeedSelected = result;
            }
        }
        public ICommand OnModeTapped { get; }
        public ICommand DecreaseSpeedCommand { get; }
        public ICommand IncreaseSpeedCommand { get; }

        public bool IsModeExposed { get; set; }
        public string ModeValue
        {
            get => modeValue;
            set
            {
                SetProperty(ref modeValue, value);
            }
        }
        public ICommand OnSpeedTapped { get; }
        public bool IsSpeedExposed { get; set; }
        int fanSpeed;
        public int FanSpeed
        {
            get => fanSpeed;
            set
            {
                SetProperty(ref fanSpeed, value);

            }
        }
        public bool IsFanDirectionExposed { get; set; }
        bool _fanDirection;
        public bool FanDirection
        {
            get => _fanDirection;
            set
            {
                // The equality guard means a repeated value neither refreshes the property nor
                // re-runs the send check.
                if (_fanDirection != value)
                {
                    SetProperty(ref _fanDirection, value);
                    UpdateFanDirectionIfRequired();
                }
            }
        }

        /// <summary>
        /// Sends command "03" only when the new direction differs from the reported attribute 0004,
        /// where any nonzero value counts as true and a missing value counts as false. Loading a
        /// report therefore sends nothing, because both values come from the same source.
        /// </summary>
        private void UpdateFanDirectionIfRequired()
        {
            IsFanDirectionExposed = Helper.Helper.DoesAttributeExists(incap, "0004");
            if (IsFanDirectionExposed)
            {
                if (FanDirection != (Helper.Helper.TryGetAttribute<int?>(incap, "0004").GetValueOrDefault() != 0))
                {
                    Task.Run(() =>
                    {
                        DeviceService.SendActionCommand(DeviceID, endpoint, clusterId, "03", FanDirection ? "01" : "00");
                    });
                }
            }
        }
        /// <summary>
        /// Each separator shows only when its own row is exposed and at least one row before it
        /// (mode, speed, horizontal swing, vertical swing, direction) is also exposed. The
        /// Is*Exposed flags are plain auto-properties, so changing them raises no change
        /// notification from this class.
        /// </summary>
        public bool IsModeExposedSeparatorVisible => IsModeExposed && IsSpeedExposed;
        public bool IsHorizontalSwingExposedSeparatorVisible => IsHorizontalSwingExposed && (IsModeExposed || IsSpeedExposed);
        public bool IsVerticalSwingExposedSeparatorVisible => IsVerticalSwingExposed && (IsHorizontalSwingExposed || IsModeExposed || IsSpeedExposed);
        public bool IsFanDirectionExposedSeparatorVisible => IsFanDirectionExposed && (IsVerticalSwingExposed || IsHorizontalSwingExposed || IsModeExposed || IsSpeedExposed);
        


        string tuyaFanSpeedSelected;
        public string TuyaFanSpeedSelected
        {
            get { return tuyaFanSpeedSelected; }
            // The value is stored first. It is then compared with FanSpeed as text, so "11"
            // against a FanSpeed of 11 sends nothing. UpdateFanSpeed is queued before FanSpeed
            // changes, and the queued task reads this property when it runs.
            set
            {
                SetProperty(ref tuyaFanSpeedSelected, value);
                if (value != null && !string.Equals(value, FanSpeed.ToString()))
                {
                    UpdateFanSpeed();
                    FanSpeed = Convert.ToInt32(value);
                }
            }
        }

        /// <summary>
        /// Writes attribute 0002 on cluster FF99 with the speed as two uppercase hex digits, for
        /// example 24 as "18". A non-numeric selection makes Convert.ToInt32 throw inside the task.
        /// </summary>
        private void UpdateFanSpeed()
        {
            Task.Run(() =>
            {
                var value = new Value();
                value.id = "0002";
                value.value = Convert.ToInt32(TuyaFanSpeedSelected).ToString("X2");
                var valueList = new List<Value>();

                valueList.Add(value);

                DeviceService.WriteAttributes(DeviceID, endpoint, "FF99", valueList);
            });

        }

        public bool IsHorizontalSwingExposed { get; set; }
        public bool IsVerticalSwingExposed { get; set; }
        bool _horizontalSwing;
        public bool HorizontalSwing
        {
            get { return _horizontalSwing; }
            set
            {
                // Unlike VerticalSwing, an unchanged value skips the send check entirely.
                if (_horizontalSwing != value)
                {
                    SetProperty(ref _horizontalSwing, value);
                    SendHorizontalSwingUpdateRequestIfRequired();
                }
            }
        }
        bool _verticalSwing;
        public bool VerticalSwing
        {
            get { return _verticalSwing; }
            set
            {
                // There is no equality guard here, so every set runs the send check. The
                // comparison with the reported value inside that check prevents a redundant
                // command.
                SetProperty(ref _verticalSwing, value);
                SendVerticalSwingUpdateRequestIfRequired();
                
            }
        }
        FanModeUI modeSelected;

        public FanModeUI ModeSelected { 
            get => modeSelected; 
            set {
                // ModeValue is not updated here, because it follows only the device report. A
                // later pick that matches the old ModeValue is therefore not sent.
                SetProperty(ref modeSelected, value);
                if (modeSelected != null && modeSelected.Mode != ModeValue)
                {
                    UpdateFanMode();
                }
            } 
        }

        /// <summary>
        /// Lists the four modes and ticks the one whose caption equals ModeValue. Tag holds the
        /// mode Id, which is boxed as an int and cast back when the pick is converted into a
        /// FanModeUI.
        /// </summary>
        private async void ShowModeUI(object obj)
        {
            var fanModes = new FanModeUI().GetTuyaFanModes();
            var bottomSheetModels = new ObservableCollection<BottomSheetModel<string>>();
            foreach (var item in fanModes)
            {
                bottomSheetModels.Add(new BottomSheetModel<string>
                {
                    Caption = item.Mode,
                    Tag = item.Id,
                    SelectedIconVisibility = string.Equals(item.Mode, ModeValue)
                });
            }
            var saveText = Helper.Helper.GetLocalizedString("save");
            var result = await BottomSheetControl.DisplayBottomSheet(new PickerPresenter(Helper.Helper.GetLocalizedString("tuya_fan_mode_popup_title"), bottomSheetModels, saveText, true, true)) as BottomSheetModel<string>;
            // Comparison is by localized caption, so choosing the mode that is already active
            // sends nothing.
            if (result != null && result is BottomSheetModel<string> bottomSheetResult && !string.Equals(bottomSheetResult.Caption, ModeValue))
            {
                ModeSelected = new FanModeUI { Id = (int)bottomSheetResult.Tag, Mode = bottomSheetResult.Caption };
            }

        }
        /// <summary>
        /// Attribute ids map as 0000 mode, 0001 horizontal swing, 0002 speed, 0003 vertical swing,
        /// and 0004 direction. An absent attribute leaves its property untouched and only clears
        /// the matching exposed flag.
        /// </summary>
        private void SetTuyaFanUI(Incap incap)
        {
            IsModeExposed = Helper.Helper.DoesAttributeExists(incap, "0000");
            if (IsModeExposed)
            {
                var mode = Helper.Helper.TryGetAttribute<int>(incap, "0000");
                var fanModes = new FanModeUI().GetTuyaFanModes();
                // Assigning the field rather than ModeSelected avoids sending the reported mode
                // back to the device. An unknown id leaves modeSelected null, and ModeValue then
                // becomes null too.
                modeSelected = fanModes.Find(m => m.Id == mode);
                ModeValue = modeSelected?.Mode;
            }
            IsHorizontalSwingExposed = Helper.Helper.DoesAttributeExists(incap, "0001");
            if (IsHorizontalSwingExposed)
            {
                HorizontalSwing = Helper.Helper.TryGetAttribute<bool>(incap, "0001");
            }
            IsVerticalSwingExposed = Helper.Helper.DoesAttributeExists(incap, "0003");
            if (IsVerticalSwingExposed)
            {
                VerticalSwing = Helper.Helper.TryGetAttribute<bool>(incap, "0003");
            }
            IsSpeedExposed = Helper.Helper.DoesAttributeExists(incap, "0002");
            if (IsSpeedExposed)
            {
                // FanSpeed is set directly, not through TuyaFanSpeedSelected, so loading a report
                // writes nothing. TuyaFanSpeedSelected keeps its last user value.
                FanSpeed = Helper.Helper.TryGetAttribute<int>(incap, "0002");

            }
            IsFanDirectionExposed = Helper.Helper.DoesAttributeExists(incap, "0004");
            if (IsFanDirectionExposed)
            {
                FanDirection = Helper.Helper.TryGetAttribute<int?>(incap, "0004").GetValueOrDefault() != 0;

            }
        }
        public override void UpdateControl(Incap incap)
        {
            // The new report is stored first so that the send checks, which run as SetTuyaFanUI
            // sets each property, compare against it rather than the previous one.
            this.incap = incap;
            SetTuyaFanUI(incap);
        }

        private void UpdateFanMode()
        {
            Task.Run(() =>
            {
                // Sends action "00" with the mode Id formatted by DecimalToHexString at width 2.
                DeviceService.SendActionCommand(DeviceID, endpoint, clusterId, "00", Helper.Helper.DecimalToHexString(ModeSelected.Id, 2));
            });
        }

        /// <summary>
        /// Re-reads whether attribute 0001 exists, then sends command "01" only when the reported
        /// boolean differs from the new value.
        /// </summary>
        private void SendHorizontalSwingUpdateRequestIfRequired()
        {
            IsHorizontalSwingExposed = Helper.Helper.DoesAttributeExists(incap, "0001");
            if (IsHorizontalSwingExposed && HorizontalSwing != Helper.Helper.TryGetAttribute<bool>(incap, "0001"))
            {
                Task.Run(() =>
                {
                    DeviceService.SendActionCommand(DeviceID, endpoint, clusterId, "01",HorizontalSwing ? "01" : "00");
                });
            }

        }
        /// <summary>
        /// Same pattern as horizontal swing, using attribute 0003 and command "02".
        /// </summary>
        private void SendVerticalSwingUpdateRequestIfRequired()
        {
            IsVerticalSwingExposed = Helper.Helper.DoesAttributeExists(incap, "0003");
            if (IsVerticalSwingExposed && VerticalSwing != Helper.Helper.TryGetAttribute<bool>(incap, "0003"))
            {
                Task.Run(() =>
                {
                    DeviceService.SendActionCommand(DeviceID, endpoint, clusterId, "02", VerticalSwing ? "01" : "00");
                });
            }
        }

        public class FanModeUI
        {
            public int Id { get; set; }
            public string Mode { get; set; }
            /// <summary>
            /// Builds a new list on every call with Ids 1 to 4 and localized captions, so matching
            /// by Mode depends on the current language strings.
            /// </summary>
            public List<FanModeUI> GetTuyaFanModes()
            {
                return new List<FanModeUI>()
                {
                    new FanModeUI(){Id = 1, Mode = Helper.Helper.GetLocalizedString("tuya_fan_mode_1")},
                    new FanModeUI(){Id = 2, Mode = Helper.Helper.GetLocalizedString("tuya_fan_mode_2")},
                    new FanModeUI(){Id = 3, Mode = Helper.Helper.GetLocalizedString("tuya_fan_mode_3")},
                    new FanModeUI(){Id = 4, Mode = Helper.Helper.GetLocalizedString("tuya_fan_mode_4")},
                };
            }
        }

    }
}
