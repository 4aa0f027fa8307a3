/*
 * Backs a popup where the user picks either an RGB color from six fixed swatches or a color
 * temperature from a slider and six swatches; the constructor's isTemperatureColorVisible flag
 * chooses the mode. In temperature mode the range comes from values that Helper.TryGetIncap finds
 * for the given device and endpoint, or from template defaults when no device is passed. That
 * range sets the slider bounds, the swatch temperatures and the starting temperature. Swatch
 * commands change the current selection. OK raises only the event for the active mode, closes the
 * popup and clears that event's subscribers, while Cancel closes it without raising anything.
 */
using Rg.Plugins.Popup.Services;
using ZenriDex.Data.Device;
using ZenriDex.Helper;
using ZenriDex.Models.PredefinedTemplateModel;
using ZenriDex.Models.Responses;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;
using static ZenriDex.Helper.Constants;

namespace ZenriDex.ViewModels.Rule
{
    public class SetColorPopupPageViewModel : ViewModelBase
    {
        #region Private Variables
        /// <summary>
        /// Six swatch colors for temperature mode, one swatch each. SetTemperatureColorList pairs
        /// the first with the range maximum and the last with the minimum.
        /// </summary>
        private readonly string[] ColorTemperatureList = { "#ff9329", "#ffd6aa", "#fff1e0", "#ffffff", "#c9e2ff", "#409cff" };
        /// <summary>
        /// Temperature range bounds; both stay 0 in color mode.
        /// </summary>
        int max_value = 0;
        int min_value = 0;
        /// <summary>
        /// Stays null unless a device was given. Later code checks it for both limit keys before
        /// using device-specific values.
        /// </summary>
        Incap incap = null;
        /// <summary>
        /// Starts at 1000 and is replaced by max_value only in temperature mode.
        /// </summary>
        private double sliderMaximum = 1000;
        #endregion

        #region Properties Change Event Handler
        public event EventHandler EventColorSelected;
        public event EventTemperatureHandler EventColorTemperatureSelected;
        #endregion

        #region Public Properties
        /// <summary>
        /// selectedColor is used only in color mode; devicesWithMulEp and selectedColorTemp are
        /// used only in temperature mode.
        /// </summary>
        public SetColorPopupPageViewModel(Color selectedColor, DevicesWithMulEp devicesWithMulEp = null, int selectedColorTemp = 0, bool isTemperatureColorVisible = false)
        {
            IsTemperatureColorVisible = isTemperatureColorVisible;

            if (IsTemperatureColorVisible)
            {
                if (devicesWithMulEp != null)
                {
                    var device = DependencyService.Get<IDeviceService>().GetDevice(devicesWithMulEp.deviceId);
                    incap = Helper.Helper.TryGetIncap(device, device.id, devicesWithMulEp.endpoint, "0300");
                    min_value = Helper.Helper.GetMinTemperatureValue(incap);
                    max_value = Helper.Helper.GetMaxTemperatureValue(incap);
                }
                else
                {
                    max_value = PredefinedColoredTemplate.DEFAULT_TEMP_MAX_VALUE;
                    min_value = PredefinedColoredTemplate.DEFAULT_TEMP_MIN_VALUE;
                    CurrentColorTemperature = 291;
                }
                SliderMaximum = max_value;
                SliderMinimum = min_value;
                // Built after the range is known because swatch temperatures come from min and
                // max.
                SetTemperatureColorList(min_value, max_value);
                if (selectedColorTemp == 0)
                {
                    if (incap != null && incap.ContainsKey(PredefinedColoredTemplate.STATIC_ENDPOINT_TEMP_MAX_VALUE) && incap.ContainsKey(PredefinedColoredTemplate.STATIC_ENDPOINT_TEMP_MIN_VALUE))
                    {
                        // Puts the start two fifths of the way up the range using integer
                        // division, e.g. min 153, max 500 gives 2*347/5 = 138, plus 153 = 291.
                        CurrentColorTemperature = 2 * (max_value - min_value) / 5 + min_value;
                    }
                    else
                    {
                        CurrentColorTemperature = 291;
                    }
                }
                else
                {
                    // Taken as given, without clamping to the slider range.
                    CurrentColorTemperature = selectedColorTemp;
                }
            }
            else
            {
                // An unset (default) Color falls back to white.
                SelectedColor = !selectedColor.IsDefault ? selectedColor : Color.White;
                SetColoredTemplateList();
            }
            CurrentTemplateColor = SelectedColor;
            ColorButtonCommand = new Command(OnSetColorClicked);
            ColorTemperatureButtonCommand = new Command(OnSetColorTemperatureClicked);
            CancelCommand = new Command(OnCancelClicked);
            OKCommand = new Command(OnOKCommandClicked);
        }

        public ICommand ColorButtonCommand { get; }
        public ICommand ColorTemperatureButtonCommand { get; }
        public ICommand CancelCommand { get; }
        public ICommand OKCommand { get; }

        bool isTemperatureColorVisible;
        public bool IsTemperatureColorVisible
        {
            get
            {
                return isTemperatureColorVisible;
            }
            set
            {
                SetProperty(ref isTemperatureColorVisible, value);
            }
        }

        Color currentTemplateColor;

        /// <summary>
        /// Ignores Transparent and unchanged values, so a transparent assignment keeps the previous
        /// color.
        /// </summary>
        public Color CurrentTemplateColor
        {
            get
            {
                return currentTemplateColor;
            }
            set
            {
                if (currentTemplateColor != value && value != Color.Transparent)
                {
                    SetProperty(ref currentTemplateColor, value);
                }
            }
        }

        /// <summary>
        /// Builds six named swatches for color mode; each command parameter from these is read by
        /// OnSetColorClicked.
        /// </summary>
        private void SetColoredTemplateList()
        {
            List<PredefinedTunnableModel> colorList = new List<PredefinedTunnableModel>();
            colorList.Add(new PredefinedTunnableModel()
            {
                ColorValue = Color.FromHex("#FFF5D7"),
                ColorName = "WARM_WHITE"
            });
            colorList.Add(new PredefinedTunnableModel()
            {
                ColorValue = Color.FromHex("#EBF7FF"),
                ColorName = "COLD_WHITE"
            });
            colorList.Add(new PredefinedTunnableModel()
            {
                ColorValue = Color.FromHex("#0000FF"),
                ColorName = "BLUE"
            });
            colorList.Add(new PredefinedTunnableModel()
            {
                ColorValue = Color.FromHex("#FF0000"),
                ColorName = "RED"
            });
            colorList.Add(new PredefinedTunnableModel()
            {
                ColorValue = Color.FromHex("#FFFF00"),
                ColorName = "YELLOW"
            });
            colorList.Add(new PredefinedTunnableModel()
            {
                ColorValue = Color.FromHex("#00FF00"),
                ColorName = "GREEN"
            });
            ListOfColors = colorList;
        }

        Color selectedColor;


        /// <summary>
        /// On a real change, also copies the value into CurrentColor and CurrentTemplateColor. The
        /// color returned by OK is therefore the last swatch picked or the constructor's color.
        /// </summary>
        public Color SelectedColor
        {
            get
            {
                return selectedColor;
            }
            set
            {
                if (selectedColor != value)
                {
                    SetProperty(ref selectedColor, value);
                    CurrentColor = value;
                    CurrentTemplateColor = value;
                }
            }
        }

        Color currentColor;
        public Color CurrentColor
        {
            get
            {
                return currentColor;
            }
            set
            {
                if (currentColor != value)
                {
                    SetProperty(ref currentColor, value);
                }
            }
        }

        List<PredefinedTunnableModel> listOfColors;
        public List<PredefinedTunnableModel> ListOfColors
        {
            get
            {
                return listOfColors;
            }
            set
            {
                SetProperty(ref listOfColors, value);
            }
        }
        #endregion

        #region Private Properities

        Color selectedTemplateColor;

        /// <summary>
        /// Same guard as CurrentTemplateColor: Transparent and unchanged values are ignored.
        /// </summary>
        public Color SelectedTemplateColor
        {
            get
            {
                return selectedTemplateColor;
            }
            set
            {
                if (selectedTemplateColor != value && value != Color.Transparent)
                {
                    SetProperty(ref selectedTemplateColor, value);
                }
            }
        }


        /// <summary>
        /// The command parameter must be a PredefinedTunnableModel, because the as-cast result is
        /// used without a null check.
        /// </summary>
        private void OnSetColorClicked(object obj)
        {
            PredefinedTunnableModel predefinedTemplateModel = obj as PredefinedTunnableModel;
            SelectedColor = predefinedTemplateModel.ColorValue;
        }

        /// <summary>
        /// Moves the temperature to the tapped swatch's precomputed value from
        /// SetTemperatureColorList.
        /// </summary>
        private void OnSetColorTemperatureClicked(object obj)
        {
            PredefinedTunnableModel predefinedTemplateModel = obj as PredefinedTunnableModel;
            CurrentColorTemperature = predefinedTemplateModel.ColorTemperature;
        }
        /// <summary>
        /// Closes the popup without raising either event, so the caller's values stay unchanged.
        /// </summary>
        private void OnCancelClicked(object obj)
        {
            PopupNavigation.PopAsync();
        }

        /// <summary>
        /// Only the event for the active mode is raised; if it has no subscribers, OK does nothing
        /// and the popup stays open.
        /// </summary>
        private void OnOKCommandClicked(object obj)
        {
            if (IsTemperatureColorVisible)
            {
                if (EventColorTemperatureSelected != null)
                {
                    // When both limit keys are present, the color is scaled against the device's
                    // own range; otherwise the helper's overload without a range is used.
                    if (incap != null && incap.ContainsKey(PredefinedColoredTemplate.STATIC_ENDPOINT_TEMP_MAX_VALUE) && incap.ContainsKey(PredefinedColoredTemplate.STATIC_ENDPOINT_TEMP_MIN_VALUE))
                    {
                        CurrentColor = Helper.Helper.GetColorTemperatureColor(CurrentColorTemperature, min_value, max_value);
                    }
                    else
                    {
                        CurrentColor = Helper.Helper.GetColorTemperatureColor(CurrentColorTemperature);
                    }
                    // Sends the chosen temperature together with its derived display color.
                    EventColorTemperatureSelected.Invoke(CurrentColorTemperature, CurrentColor);
                    PopupNavigation.PopAsync();
                    // Clearing the event after the first raise makes a second OK tap a no-op, so
                    // subscribers are not called twice.
                    EventColorTemperatureSelected = null;
                }
            }
            else
            {
                if (EventColorSelected != null)
                {
                    EventColorSelected.Invoke(SelectedColor);
                    PopupNavigation.PopAsync();
                    // Cleared for the same reason as the temperature event.
                    EventColorSelected = null;
                }
            }
        }

        /// <summary>
        /// Callback signature for color mode: the chosen RGB color only.
        /// </summary>
        public delegate void EventHandler(Color selectedColor);
        /// <summary>
        /// Callback signature for temperature mode: the temperature and the color derived from it.
        /// </summary>
        public delegate void EventTemperatureHandler(int selectedColorTemp, Color selectedColor);

        /// <summary>
        /// Walks down from max in five equal steps and truncates each to int. For example, min 153
        /// and max 500 give a step of 69.4 and swatches 500, 430, 361, 291 and so on toward 153.
        /// </summary>
        void SetTemperatureColorList(double min, double max)
        {
            List<PredefinedTunnableModel> colorList = new List<PredefinedTunnableModel>();
            PredefinedTunnableModel predefinedTunnableModel = null;
            double currentTemp = max;
            // The divisor is five because six entries need five gaps for the last swatch to land
            // on min. A ColorTemperatureList of another length would no longer end at min.
            double tempDiff = (max - min) / 5;
            for (int i = 0; i < ColorTemperatureList.Length; i++)
            {
                predefinedTunnableModel = new PredefinedTunnableModel()
                {
                    ColorValue = Color.FromHex(ColorTemperatureList[i]),
                    ColorTemperature = (int)currentTemp
                };
                colorList.Add(predefinedTunnableModel);
                currentTemp -= tempDiff;
            }
            ListOfTemperatureColor = colorList;
        }

        List<PredefinedTunnableModel> listOfTemperatureColor;
        public List<PredefinedTunnableModel> ListOfTemperatureColor
        {
            get
            {
                return listOfTemperatureColor;
            }
            set
            {
                SetProperty(ref listOfTemperatureColor, value);
            }
        }

        int currentColorTemperature;

        /// <summary>
        /// No range check here; the value can be outside SliderMinimum..SliderMaximum if set
        /// directly.
        /// </summary>
        public int CurrentColorTemperature
        {
            get
            {
                return currentColorTemperature;
            }
            set
            {
                SetProperty(ref currentColorTemperature, value);
            }
        }

        private double sliderMinimum;

        /// <summary>
        /// Set from min_value in temperature mode; otherwise left at 0.
        /// </summary>
        public double SliderMinimum
        {
            get
            {
                return sliderMinimum;
            }
            set
            {
                SetProperty(ref sliderMinimum, value);
            }
        }

        public double SliderMaximum
        {
            get
            {
                return sliderMaximum;
            }
            set
            {
                SetProperty(ref sliderMaximum, value);
            }
        }

        /// <summary>
        /// When incap is null, the null-conditional Count comparison is false and the template
        /// default is returned. When both keys exist but the max value does not parse, TryParse
        /// leaves maxTemp at 0, which is returned.
        /// </summary>
        public int getMaxTempValue()
        {
            if(incap?.Count > 0 && incap.ContainsKey(PredefinedColoredTemplate.STATIC_ENDPOINT_TEMP_MAX_VALUE) && incap.ContainsKey(PredefinedColoredTemplate.STATIC_ENDPOINT_TEMP_MIN_VALUE))
            {
                int.TryParse(incap[PredefinedColoredTemplate.STATIC_ENDPOINT_TEMP_MAX_VALUE].ToString(), out int maxTemp);
                return maxTemp;
            }
            return PredefinedColoredTemplate.DEFAULT_TEMP_MAX_VALUE;
        }
        #endregion

    }
}
