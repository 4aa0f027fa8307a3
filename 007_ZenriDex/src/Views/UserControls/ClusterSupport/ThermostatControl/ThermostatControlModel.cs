/*
 * Drives the thermostat tile for one endpoint from its incap attribute map. The constructor fills
 * the bindable temperature, mode label, mode icon, multi-mode flag and on/off state from incap.
 * The two tap commands pass this model to the interaction listener, packed with either the
 * permitted temperature range or the supported mode flags. The UI then writes the user's choice
 * back through OnTempChangedFromUi and OnThermostateModeChangedFromUi, which update only the
 * displayed properties, not incap.
 */
using System;
using System.Windows.Input;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport.ThermostatControl
{
    public class ThermostatControlModel : ControlModelBase
    {
        /// <summary>
        /// Read again on each mode tap and temperature tap, so replacing it changes the modes and
        /// range offered later.
        /// </summary>
        public Incap incap;
        public string Endpoint;
        IThermostateInteractionListener thermostateClickedListener;
        bool isMultipleModesSupported;
        string modeValue;
        bool isThermostatOn;
        Color thermostatSetTempTextColor;
        ImageSource modeImage;
        string tempValue;
        readonly ICommand onThermostateModeTapped;
        readonly ICommand onThermostateTempTapped;

        /// <summary>
        /// No cluster id is passed to the base, unlike the switch model.
        /// </summary>
        public ThermostatControlModel(string endpoint, Incap incap, IThermostateInteractionListener thermostateClickedListener) : base(null, endpoint)
        {
            this.incap = incap;
            Endpoint = endpoint;
            this.thermostateClickedListener = thermostateClickedListener;

            onThermostateModeTapped = new Command(OnThermostatModeClicked);
            onThermostateTempTapped = new Command(OnThermostatTempClicked);

			// TempValue is set through its property so bindings are notified.
			TempValue = Helper.Helper.SetThermostateTempUi(incap);
            SetThermostateModeUi(incap);
        }

        void OnThermostatModeClicked(object obj)
        {
            // The mode flags are recomputed from incap on every tap rather than cached.
            thermostateClickedListener.OnModeGridClicked(this, new ThermostatModeChangeEventArgs(
                GetThermostatModesPossible(), this));
        }

        void OnThermostatTempClicked(object obj)
        {
            thermostateClickedListener.OnTempGridClicked(this, new ThermostatTempChangeEventArgs(
                Helper.Helper.GetThermostatMinPossibleTemp(incap), Helper.Helper.GetThermostatMaxPossibleTemp(incap), this));
        }

        public void SetThermostateModeUi(Incap incap)
        {
            var modeVal = Helper.Helper.GetThermostatMode(incap);
            var modeValString = string.Empty;
            ImageSource imageSource = null;

            // Mode 0 is off, 1 is heating and 2 is cooling. Any other value leaves the label empty
            // and the image null.
            switch (modeVal)
            {
                case 0:
                    modeValString = Helper.Helper.GetLocalizedString("thermostate_mode_off");
                    imageSource = Helper.Helper.GetSvgImageSource("thermostat_off.svg");
                    break;
                case 2:
                    modeValString = Helper.Helper.GetLocalizedString("thermostate_mode_cooling");
                    imageSource = Helper.Helper.GetSvgImageSource("thermostat_cooling.svg");
                    break;
                case 1:
                    modeValString = Helper.Helper.GetLocalizedString("thermostate_mode_heating");
                    imageSource = Helper.Helper.GetSvgImageSource("thermostat_heating.svg");
                    break;
            }
            ModeValue = modeValString;
            ModeImage = imageSource;
            // The count of supported modes comes from incap key "0002", not from the current mode
            // value.
            IsMultipleModesSupported = IsMultipleModesSupportedByThermostat();
            // Any non-zero mode, including one not handled above, counts as on. This setter also
            // picks the temperature text colour.
            IsThermostatOn = modeVal != 0;
        }
       
        /// <summary>
        /// Counts the named enum members that are set in the supported-mode flags, skipping NONE.
        /// For example, flags holding both heating and cooling give a count of 2, so it returns
        /// true; a single mode returns false.
        /// </summary>
        bool IsMultipleModesSupportedByThermostat()
        {
            int res = 0;
            var modesPossible = GetThermostatModesPossible();
            foreach (ThermostatModeValues val in Enum.GetValues(typeof(ThermostatModeValues)))
            {
                if (val != ThermostatModeValues.NONE && modesPossible.HasFlag(val))
                {
                    res++;
                }
            }
            return res > 1;
        }

		public void OnTempChangedFromUi(string tempval)
		{
			TempValue = tempval;
		}

        /// <summary>
        /// Uses two-character codes "00", "01" and "02", unlike the integer mode in
        /// SetThermostateModeUi. Any other string changes nothing.
        /// </summary>
        public void OnThermostateModeChangedFromUi(string value)
        {
            switch (value)
            {
                case "00":
                    ModeValue = Helper.Helper.GetLocalizedString("thermostate_mode_off");
                    ModeImage = Helper.Helper.GetSvgImageSource("thermostat_off.svg");
                    IsThermostatOn = false;
                    break;
                case "01":
                    ModeValue = Helper.Helper.GetLocalizedString("thermostate_mode_heating");
                    ModeImage = Helper.Helper.GetSvgImageSource("thermostat_heating.svg");
                    IsThermostatOn = true;
                    break;
                case "02":
                    ModeValue = Helper.Helper.GetLocalizedString("thermostate_mode_cooling");
                    ModeImage = Helper.Helper.GetSvgImageSource("thermostat_cooling.svg");
                    IsThermostatOn = true;
                    break;
            }
        }


        public bool IsMultipleModesSupported
        {
            get => isMultipleModesSupported;
            set => SetProperty(ref isMultipleModesSupported, value);
        }

        public string ModeValue
        {
            get => modeValue;
            set => SetProperty(ref modeValue, value);
        }

        /// <summary>
        /// The text colour is reassigned on every set, even when the value is unchanged.
        /// </summary>
        public bool IsThermostatOn
        {
            get { return isThermostatOn; }
            set
            {
                SetProperty(ref isThermostatOn, value);
                if (value)
                {
                    // The on colour comes from the app setting "main_app_color"; off is always
                    // gray.
                    ThermostatSetTempTextColor = Color.FromHex(PCLAppConfig.ConfigurationManager.AppSettings["main_app_color"]);
                }
                else
                {
                    ThermostatSetTempTextColor = Color.Gray;
                }
            }
        }

        public Color ThermostatSetTempTextColor
        {
            get { return thermostatSetTempTextColor; }
            set { SetProperty(ref thermostatSetTempTextColor, value); }
        }

        public ImageSource ModeImage
        {
            get => modeImage;
            set => SetProperty(ref modeImage, value);
        }

        public string TempValue
        {
            get => tempValue;
            set => SetProperty(ref tempValue, value);
        }

        public ICommand OnThermostateModeTapped
        {
            get { return onThermostateModeTapped; }
        }

        public ICommand OnThermostateTempTapped
        {
            get { return onThermostateTempTapped; }
        }

        /// <summary>
        /// Returns NONE when key "0002" is missing, null, or its text does not parse as a
        /// ThermostatModeValues. Enum.TryParse accepts member names and numeric text, including
        /// numbers that match no named member.
        /// </summary>
        public ThermostatModeValues GetThermostatModesPossible()
        {
            ThermostatModeValues modesPossible;
            if (!incap.ContainsKey("0002") ||
                incap["0002"] == null)
            {
                modesPossible = ThermostatModeValues.NONE;
            }
            else
            {
                if (!Enum.TryParse(incap["0002"].ToString(), out modesPossible))
                {
                    modesPossible = ThermostatModeValues.NONE;
                }
            }
            return modesPossible;
        }
    }

    /// <summary>
    /// Passed to OnTempGridClicked with the limits read from incap. The receiver is expected to
    /// report the chosen value back through OnTempChangedFromUi on the carried model.
    /// </summary>
    public class ThermostatTempChangeEventArgs
    {
        public ThermostatTempChangeEventArgs(double minValue, double maxValue, ThermostatControlModel thermostatControlModel)
        {
            MinValue = minValue;
            MaxValue = maxValue;
            ThermostatControlModel = thermostatControlModel;
        }

        public double MinValue { get; set; }
        public double MaxValue { get; set; }
        public ThermostatControlModel ThermostatControlModel { get; set; }
    }

    /// <summary>
    /// Passed to OnModeGridClicked with the supported-mode flags. The carried model lets the
    /// receiver apply the choice through OnThermostateModeChangedFromUi.
    /// </summary>
    public class ThermostatModeChangeEventArgs
    {
        public ThermostatModeChangeEventArgs(ThermostatModeValues thermostatModeValues, ThermostatControlModel thermostatControlModel)
        {
            ThermostatModeValues = thermostatModeValues;
            ThermostatControlModel = thermostatControlModel;
        }

        public ThermostatModeValues ThermostatModeValues { get; set; }
        public ThermostatControlModel ThermostatControlModel { get; set; }
    }

}
