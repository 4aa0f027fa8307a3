/*
 * Backs the device settings page. It loads four adjustable values, and whether each one's slider
 * is shown, from the capability record passed to the constructor. It formats the values as display
 * text and sends each value to the device through a command. While the page is active, it listens
 * for device-change messages and reapplies any matching capability record, so the values follow
 * what the device reports. PropertyChanged.Fody weaves in the change notifications, including the
 * extra names listed in each AlsoNotifyFor attribute, which keeps the derived text properties
 * current. OnViewModelActive and OnViewModelInactive must be called in pairs.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Input;

using PropertyChanged;
using ZenriDex.Data.Device;
using ZenriDex.Data.Gateway;
using ZenriDex.Helper;
using static ZenriDex.Helper.Helper;
using ZenriDex.Models.Responses;
using ZenriDex.Views;
using Xamarin.Forms;

namespace ZenriDex.ViewModels
{
    public class DeviceSettingsPageViewModel : INotifyPropertyChanged
    {
        private ImageSource blurredImage;
        private int sensitivity;
        private int duration;
        private int lightThreshold;
        private int motionRange;
        private bool showSensitivitySlider;
        private bool showDurationSlider;
        private bool showLightThresholdSlider;
        private bool showMotionRangeSlider;

        /// <summary>
        /// The device and endpoint ids are stored first because both the message filter and every
        /// outgoing command use them to pick out this device.
        /// </summary>
        public DeviceSettingsPageViewModel(string deviceId,
                                           string endpointId,
                                           Incap incap,
                                           IGatewayService gatewayService,
                                           IDeviceService deviceService)
        {
            DeviceId = deviceId;
            EndpointId = endpointId;

            // Initial values come from the capability record given here. Any attribute missing
            // from it leaves its value at zero and its slider hidden.
            MapFromIncap(incap);

            GatewayService = gatewayService;
            DeviceService = deviceService;

            // Each command reads the property's current value when it runs, not when it was
            // created. So a slider can update the property and then fire the command to send it.
            SendChangeMotionSensitivityCommand = new Command(() =>
            {
                // The command id and the attribute id read in MapFromIncap are different strings
                // for the same setting. Sensitivity passes 2 to GetHexFromInt, while the other
                // settings pass 4.
                SendDeviceCommandAndReportAsync("03", GetHexFromInt(Sensitivity, 2));
            });

            SendChangeDurationCommand = new Command(() =>
            {
                SendDeviceCommandAndReportAsync("01", GetHexFromInt(Duration, 4));
            });

            SendChangeLightThresholdCommand = new Command(() =>
            {
                SendDeviceCommandAndReportAsync("00", GetHexFromInt(LightThreshold, 4));
            });

            SendChangeMotionRangeCommand = new Command(() =>
            {
                SendDeviceCommandAndReportAsync("02", GetHexFromInt(MotionRange, 4));
            });
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Properties

        public string SensitivityRangeAsText => $"{Sensitivity}%";
        /// <summary>
        /// Splits Duration into whole minutes and leftover seconds. For example, 125 gives 2
        /// minutes and 5 seconds, and each unit is singular only when its count is exactly 1.
        /// </summary>
        public string DurationAsText => $"{Minutes} {(Minutes == 1 ? GetLocalizedString("minute") : GetLocalizedString("minutes"))} {Seconds} {(Seconds == 1 ? GetLocalizedString("second") : GetLocalizedString("seconds"))}";
        public string LightThresholdAsText => $"{LightThreshold} {GetLocalizedString("illuminance_unit")}";
        public double Meters => MotionRange / 100.0;
        public int Minutes => Duration / 60;
        /// <summary>
        /// Shows meters to two decimals. The singular form is chosen from the truncated value, so a
        /// MotionRange of 150 gives 1.5 meters, truncates to 1, and takes the singular word as
        /// "1.50".
        /// </summary>
        public string MotionRangeAsText => $"{Meters:F2} {((int)Meters == 1 ? GetLocalizedString("meter") : GetLocalizedString("meters"))}";
        public int Seconds => Duration % 60;

        public ICommand SendChangeMotionSensitivityCommand { get; }

        public ICommand SendChangeDurationCommand { get; }

        public ICommand SendChangeLightThresholdCommand { get; }

        public ICommand SendChangeMotionRangeCommand { get; }

        #endregion

        #region Localized Content

        public string Title => GetLocalizedString("device_settings_title");

        #endregion Localized Content
        
        /// <summary>
        /// The equality guard returns before assignment, so assigning an unchanged value raises no
        /// notifications. This matters when repeated device reports carry the same numbers.
        /// </summary>
        [AlsoNotifyFor(nameof(SensitivityRangeAsText), nameof(Sensitivity))]
        public int Sensitivity
        {
            get => sensitivity;

            set
            {
                if (sensitivity == value)
                {
                    return;
                }

                sensitivity = value;
            }
        }

        [AlsoNotifyFor(nameof(DurationAsText), nameof(Minutes), nameof(Seconds), nameof(Duration))]
        public int Duration
        {
            get => duration;

            set
            {
                if (duration == value)
                {
                    return;
                }

                duration = value;
            }
        }

        [AlsoNotifyFor(nameof(LightThresholdAsText), nameof(LightThreshold))]
        public int LightThreshold
        {
            get => lightThreshold;

            set
            {
                if (lightThreshold == value)
                {
                    return;
                }

                lightThreshold = value;
            }
        }
        
        [AlsoNotifyFor(nameof(Meters), nameof(MotionRangeAsText), nameof(MotionRange))]
        public int MotionRange
        {
            get => motionRange;

            set
            {
                if (motionRange == value)
                {
                    return;
                }

                motionRange = value;
            }
        }

        /// <summary>
        /// This class only ever sets the slider flags to true, in MapFromIncap. A slider that has
        /// appeared therefore stays visible even if a later record lacks its attribute.
        /// </summary>
        [AlsoNotifyFor(nameof(ShowSensitivitySlider))]
        public bool ShowSensitivitySlider
        {
            get => showSensitivitySlider;

            set
            {
                if (showSensitivitySlider == value)
                {
                    return;
                }

                showSensitivitySlider = value;
            }
        }

        [AlsoNotifyFor(nameof(ShowDurationSlider))]
        public bool ShowDurationSlider
        {
            get => showDurationSlider;

            set
            {
                if (showDurationSlider == value)
                {
                    return;
                }

                showDurationSlider = value;
            }
        }

        [AlsoNotifyFor(nameof(ShowLightThresholdSlider))]
        public bool ShowLightThresholdSlider
        {
            get => showLightThresholdSlider;

            set
            {
                if (showLightThresholdSlider == value)
                {
                    return;
                }

                showLightThresholdSlider = value;
            }
        }

        [AlsoNotifyFor(nameof(ShowMotionRangeSlider))]
        public bool ShowMotionRangeSlider
        {
            get => showMotionRangeSlider;

            set
            {
                if (showMotionRangeSlider == value)
                {
                    return;
                }

                showMotionRangeSlider = value;
            }
        }
        
        /// <summary>
        /// Image used for blurred background
        /// </summary>
        [AlsoNotifyFor(nameof(BlurredImage))]
        public ImageSource BlurredImage
        {
            get => blurredImage;

            set
            {
                if (object.Equals(blurredImage, value))
                {
                    return;
                }

                blurredImage = value;
            }
        }

        protected string DeviceId { get; }

        protected IDeviceService DeviceService { get; }

        protected string EndpointId { get; }

        protected IGatewayService GatewayService { get; }

        #region Public methods

        /// <summary>
        /// Subscribes with this instance as the subscriber, so device reports reach OnDeviceChanged
        /// only between this call and OnViewModelInactive. Reports sent while the page is inactive
        /// are not seen.
        /// </summary>
        public void OnViewModelActive(Page sender, EventArgs args)
        {
            MessagingCenter.Subscribe<Object, Tuple<DeviceReportDatum, string, string>>(this,
                                                                                         Constants.Messages.DEVICE_CHANGED,
                                                                                         OnDeviceChanged);
        }

        /// <summary>
        /// Must use the same message name and argument types as the subscription, or that
        /// subscription stays registered.
        /// </summary>
        public void OnViewModelInactive(Page sender, EventArgs args)
        {
            MessagingCenter.Unsubscribe<Object, Tuple<DeviceReportDatum, string, string>>(this,
                                                                                           Constants.Messages.DEVICE_CHANGED);
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Each of the four attributes is optional and handled on its own. A present attribute
        /// updates its value and reveals its slider, and an absent one leaves both unchanged.
        /// </summary>
        protected void MapFromIncap(Incap incap)
        {
            var sensitivity = TryGetAttribute<int?>(incap, "0004");

            if (sensitivity.HasValue)
            {
                Sensitivity = sensitivity.Value;
                ShowSensitivitySlider = true;
            }

            var lightThreshold = TryGetAttribute<int?>(incap, "0001");

            if (lightThreshold.HasValue)
            {
                LightThreshold = lightThreshold.Value;

                ShowLightThresholdSlider = true;
            }

            var duration = TryGetAttribute<int?>(incap, "0002");

            if (duration.HasValue)
            {
                Duration = duration.Value;

                ShowDurationSlider = true;
            }

            var motionRange = TryGetAttribute<int?>(incap, "0003");

            if (motionRange.HasValue)
            {
                MotionRange = motionRange.Value;

                ShowMotionRangeSlider = true;
            }
        }

        /// <summary>
        /// Reads only the report in Item1. The report is narrowed to this page's device, endpoint
        /// and capability id, and a null result means the report is for something else and is
        /// ignored.
        /// </summary>
        protected void OnDeviceChanged(object sender, Tuple<DeviceReportDatum, string, string> args)
        {
            var incap = TryGetIncap(args.Item1, DeviceId, EndpointId, "FF83");

            if (incap != null)
            {
                MapFromIncap(incap);
            }
        }

        /// <summary>
        /// The command is sent from a pool thread to keep the caller from blocking. Any exception
        /// it throws is carried in the returned task rather than thrown here.
        /// </summary>
        protected async Task SendDeviceCommandAsync(string commandId, string commandValue)
        {
            await Task.Run(() => DeviceService.SendActionCommand(DeviceId, EndpointId, "FF83", commandId, commandValue));
        }

        private async void SendDeviceCommandAndReportAsync(string commandId, string commandValue)
        {
            try
            {
                await SendDeviceCommandAsync(commandId, commandValue);
            }
            catch (Exception ex)
            {
                await Application.Current.MainPage.DisplayAlert(Title, ex.Message, "OK");
            }
        }

        #endregion Protected methods
    }
}
