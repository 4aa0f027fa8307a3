/*
 * Drives an air-conditioner IR remote screen: buttons send power, mode, fan and temperature
 * commands through the device service, and device reports are mapped back onto bindable flags and
 * the shown set point. While the page is active, OnViewModelActiveAsync subscribes to
 * DEVICE_CHANGED and loads the stored device, and both paths go through
 * SetAllAttributesAppropriate, which reads cluster attributes via GetACAttribute. Commands go to
 * ClusterId, or, when the view model was built with remote indexes, all go to cluster F200 command
 * 08 with a "2,index,value" payload so a candidate remote index can be tried. Temperature taps
 * update the display at once but the send is debounced through the shared throttleCts, so only the
 * last tap within 500 ms reaches the device.
 */
using ZenriDex.Data.Configuration;
using ZenriDex.Data.Device;
using ZenriDex.Data.Gateway;
using ZenriDex.Helper;
using ZenriDex.Models.Device;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices.Tuya.IR
{
    /// <summary>
    /// AC's or IR's quered remote.
    /// </summary>
    public class ACRemoteControlViewModel : ViewModelBaseFody, ITestableRemote
    {
        #region Fields

        /// <summary>
        /// Assigned from the device service on activation; SetAllAttributesAppropriate works on its
        /// own parameter, which shadows this field.
        /// </summary>
        private DeviceReportDatum deviceReportDatum = new DeviceReportDatum();

        protected IDeviceService deviceService;
        protected IGatewayService gatewayService;

        private bool forTesting;

        /// <summary>
        /// Set only when the constructor gets a non-empty list; currentRemoteIndex starts at its
        /// first entry and SetNewCurrentIndex can later replace it.
        /// </summary>
        private List<string> RemoteIndexes;
        private string currentRemoteIndex;

        /// <summary>
        /// Swapped for a fresh source on every debounced temperature send; cancelling the old one
        /// drops a send that is still waiting out its delay.
        /// </summary>
        private CancellationTokenSource throttleCts = new CancellationTokenSource();
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ACRemoteControlViewModel"/> class.
        /// <param name="deviceId">The id of the device.</param>
        /// <param name="endpointId">The id of the endpoint that holds the remote cluster.</param>
        /// <param name="clusterId">The id of the remote cluster.</param>
        /// </summary>
        public ACRemoteControlViewModel(string deviceId, string endpointId, string clusterId, List<string> remoteIndexes)
        {
            // The command parameter chooses the direction: "04" raises and "05" lowers the set
            // point, and any other value sends nothing.
            SendDelayedTemperatureCommand = new Command(OnTemperatureTapped);
            SendModeCommand = new Command<DeviceCommandModel>(OnModeTapped);
            SendFanCommand = new Command<DeviceCommandModel>(OnFanTapped);
            SendPowerCommand = new Command(OnPowerTapped);

            NumberCommand = new Command(OnNumberTapped);
            NumberBackCommand = new Command(OnNumberBackTapped);
            // Both services are resolved here rather than injected, so they must be registered
            // with DependencyService before this view model is built.
            deviceService = DependencyService.Get<IDeviceService>();
            gatewayService = DependencyService.Get<IGatewayService>();

            DeviceId = deviceId;
            EndpointId = endpointId;
            ClusterId = clusterId;

            // A null or empty list leaves the view model in normal mode, where commands go to
            // ClusterId with their own command ids.
            if(remoteIndexes != null && remoteIndexes.Count > 0)
            {
                isForTesting = true;
                RemoteIndexes = remoteIndexes;
                currentRemoteIndex = RemoteIndexes[0];
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets a value indicating whether the commands are sent as a test of a remote index.
        /// </summary>
        public bool isForTesting
        {
            get => forTesting;
            set
            {
                // Raises PropertyChanged only when the value actually changes.
                if (forTesting == value)
                {
                    return;
                }

                forTesting = value;
                OnPropertyChanged(nameof(isForTesting));
            }
        }
        /// <summary>
        /// Gets the power button. back
        /// </summary>
        public ICommand NumberBackCommand { get; }

        /// <summary>
        /// Gets the power button. number
        /// </summary>
        public ICommand NumberCommand { get; }

        /// <summary>
        /// Gets a value indicating whether the playback controls should be displayed.
        /// </summary>
        /// <value><c>true</c> if the normal playback controls should be display; otherwise, <c>false</c> if the command buttons should be displayed.</value>
        public bool ShowPlaybackControls => !ShowNumbers;

        /// <summary>
        /// Gets the Remote up Command
        /// </summary>
        public ICommand TapCommand { get; }


        /// <summary>
        /// Gets the Delayed Temperature Command.
        /// </summary>
        public ICommand SendDelayedTemperatureCommand { get; }

        /// <summary>
        /// Gets the Manipulate Power Command.
        /// </summary>
        public ICommand SendPowerCommand { get; }

        /// <summary>
        /// Gets the Manipulate Mode Command.
        /// </summary>
        public ICommand SendModeCommand { get; }

        /// <summary>
        /// Gets the manipulate Fan Command.
        /// </summary>
        public ICommand SendFanCommand { get; }


        // Mode, Power, Fan Attribte
        public bool PowerbtnIsActive { get => powerbtnIsActive; set { if (powerbtnIsActive == value) return; powerbtnIsActive = value; OnPropertyChanged(nameof(PowerbtnIsActive)); } }

        public bool ACCoolIsActive { get => ac_Cool_IsActive; set { if (ac_Cool_IsActive == value) return; ac_Cool_IsActive = value; OnPropertyChanged(nameof(ACCoolIsActive)); } }

        public bool ACHeatIsActive { get => ac_Heat_IsActive; set { if (ac_Heat_IsActive == value) return; ac_Heat_IsActive = value; OnPropertyChanged(nameof(ACHeatIsActive)); } }

        public bool ACSmartIsActive { get => ac_Smart_IsActive; set { if (ac_Smart_IsActive == value) return; ac_Smart_IsActive = value; OnPropertyChanged(nameof(ACSmartIsActive)); } }

        public bool ACSpeedIsActive { get => ac_Speed_IsActive; set { if (ac_Speed_IsActive == value) return; ac_Speed_IsActive = value; OnPropertyChanged(nameof(ACSpeedIsActive)); } }

        public bool ACDehumIsActive { get => ac_Dehum_IsActive; set { if (ac_Dehum_IsActive == value) return; ac_Dehum_IsActive = value; OnPropertyChanged(nameof(ACDehumIsActive)); } }

        public bool FanAutoIsActive { get => fan_Auto_IsActive; set { if (fan_Auto_IsActive == value) return; fan_Auto_IsActive = value; OnPropertyChanged(nameof(FanAutoIsActive)); } }

        public bool FanLowIsActive { get => fan_Low_IsActive; set { if (fan_Low_IsActive == value) return; fan_Low_IsActive = value; OnPropertyChanged(nameof(FanLowIsActive)); } }

        public bool FanMediumIsActive { get => fan_Medium_IsActive; set { if (fan_Medium_IsActive == value) return; fan_Medium_IsActive = value; OnPropertyChanged(nameof(FanMediumIsActive)); } }

        public bool FanHighIsActive { get => fan_High_IsActive; set { if (fan_High_IsActive == value) return; fan_High_IsActive = value; OnPropertyChanged(nameof(FanHighIsActive)); } }

        public int SetTemperature { get => _SetTemperature; set { if (_SetTemperature == value) return; _SetTemperature = value; OnPropertyChanged(nameof(SetTemperature)); } }

        /// <summary>
        /// ShowPlaybackControls is derived from ShowNumbers, so its change is raised here too or
        /// bindings to it would go stale.
        /// </summary>
        public bool ShowNumbers { get => _ShowNumbers; set { if (_ShowNumbers == value) return; _ShowNumbers = value; OnPropertyChanged(nameof(ShowPlaybackControls)); OnPropertyChanged(nameof(ShowNumbers)); } }

        bool powerbtnIsActive;
        bool ac_Cool_IsActive;
        bool ac_Heat_IsActive;
        bool ac_Smart_IsActive;
        bool ac_Speed_IsActive;
        bool ac_Dehum_IsActive;
        bool fan_Auto_IsActive;
        bool fan_Low_IsActive;
        bool fan_Medium_IsActive;
        bool fan_High_IsActive;
        int _SetTemperature;
        bool _ShowNumbers;
        #endregion

        #region Protected Properties

        /// <summary>
        /// Gets the id of the cluster.
        /// </summary>
        protected string ClusterId { get; }

        /// <summary>
        /// Gets the id of the device.
        /// </summary>
        protected string DeviceId { get; }

        /// <summary>
        /// Gets the id of the endpoint.
        /// </summary>
        protected string EndpointId { get; }
        #endregion

        #region Event handling
        public void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            // Subscribing before reading the stored device means a report that arrives during the
            // read still reaches OnDeviceChanged.
            MessagingCenter.Subscribe<object, Tuple<DeviceReportDatum, string, string>>(this, Constants.Messages.DEVICE_CHANGED, OnDeviceChanged);
            deviceReportDatum = deviceService.GetDevice(DeviceId);
            SetAllAttributesAppropriate(deviceReportDatum);
        }
        public void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            // Without this the messaging center would keep delivering reports to a page that is no
            // longer shown.
            MessagingCenter.Unsubscribe<object, Tuple<DeviceReportDatum, string, string>>(this, Constants.Messages.DEVICE_CHANGED);
        }
        private void OnDeviceChanged(object sender, Tuple<DeviceReportDatum, string, string> deviceWithEndpoint)
        {
            DeviceReportDatum device = deviceWithEndpoint.Item1;
            // Only the device id is compared; the two strings in the tuple are not used, so a
            // report from any endpoint of this device refreshes the whole screen.
            if (device.id == DeviceId)
            {
                SetAllAttributesAppropriate(device);
            }
        }
        #endregion

        #region Command Handling

        private void OnNumberBackTapped(object s)
        {
            ShowNumbers = false;
        }

        private void OnNumberTapped(object s) => ShowNumbers = true;

        private async void OnModeTapped(DeviceCommandModel deviceCommandModel)
        {
            // In test mode only CommandValue is sent; CommandId is dropped and the fixed F200/08
            // pair is used instead.
            if (isForTesting)
                await SendCommandAsync("F200", "08", $"{2},{currentRemoteIndex},{deviceCommandModel.CommandValue}");
            else
            {
                // SendCommandAsync catches its own exceptions, so this async void handler does not
                // throw into the UI loop.
                await SendCommandAsync(ClusterId, deviceCommandModel.CommandId, deviceCommandModel.CommandValue);
            }
        }
        private async void OnFanTapped(DeviceCommandModel deviceCommandModel)
        {
            if (isForTesting)
                await SendCommandAsync("F200", "08", $"{2},{currentRemoteIndex},{deviceCommandModel.CommandValue}");
            else
            {
                await SendCommandAsync(ClusterId, deviceCommandModel.CommandId, deviceCommandModel.CommandValue);
            }
        }
        private async void OnPowerTapped(object s)
        {
            string powerValue;
            // The value is picked from the current flag and the flag is not flipped here: while
            // inactive "01" is sent, while active "02", and PowerbtnIsActive only changes when a
            // device report comes back through SetAllAttributesAppropriate.
            if (PowerbtnIsActive == false)
            {
                powerValue = "01";
            }
            else
            {
                powerValue = "02";
            }
            if (isForTesting)
                await SendCommandAsync("F200", "08", $"{2},{currentRemoteIndex},{powerValue}");
            else
            {
                // Command id "00" carries power on ClusterId; mode and fan use the id from their
                // command model and temperature uses "01".
                await SendCommandAsync(ClusterId, "00", powerValue);
            }
        }
        private async void OnTemperatureTapped(object s)
        {
            string altPostFixForTemperatureAttribute = string.Empty;


            // The configured limits are in Celsius; the block below converts both to Fahrenheit
            // when the gateway unit is "f" (any case), so after it they match the unit of
            // SetTemperature.
            int maxTempInCelcius = DependencyService.Get<IConfigurationService>().GetThermostateDefaultMaxTempValue();
            int minTempInCelcius = DependencyService.Get<IConfigurationService>().GetThermostateDefaultMinTempValue();

            // Unlike SetAllAttributesAppropriate, the gateway is dereferenced here without a null
            // check.
            var selectedGateway = gatewayService.GetSelectedGateway();
            string gatewayPreferredTempUnit = selectedGateway.tempUnit;
            if (!string.IsNullOrEmpty(gatewayPreferredTempUnit) && string.Equals(gatewayPreferredTempUnit.ToLower(), "f"))
            {
                maxTempInCelcius = Convert.ToInt32(Helper.Helper.ConvertToFahrenheit(Convert.ToDouble(maxTempInCelcius), false));
                minTempInCelcius = Convert.ToInt32(Helper.Helper.ConvertToFahrenheit(Convert.ToDouble(minTempInCelcius), false));
            }

            // Example: with a limit of 30 and SetTemperature already 30, "04" fails the check, the
            // postfix stays empty and nothing is sent; at 24 it becomes 25 on screen at once and
            // 25 is hex-encoded for the send.
            switch (s.ToString())
            {
                case "04":
                    if (SetTemperature < maxTempInCelcius)
                    {
                        SetTemperature = SetTemperature + 1;
                        // The device always receives Celsius: in Fahrenheit mode the shown value
                        // is converted back before GetHexFromInt encodes it with width 2.
                        altPostFixForTemperatureAttribute = !string.IsNullOrEmpty(gatewayPreferredTempUnit) && string.Equals(gatewayPreferredTempUnit.ToLower(), "f") ? Helper.Helper.GetHexFromInt(Helper.Helper.ConvertFahrenheitToCelcius(SetTemperature), 2) : Helper.Helper.GetHexFromInt((SetTemperature), 2);
                    }
                    break;
                case "05":
                    if (SetTemperature > minTempInCelcius)
                    {
                        SetTemperature = SetTemperature - 1;
                        altPostFixForTemperatureAttribute = !string.IsNullOrEmpty(gatewayPreferredTempUnit) && string.Equals(gatewayPreferredTempUnit.ToLower(), "f") ? Helper.Helper.GetHexFromInt(Helper.Helper.ConvertFahrenheitToCelcius(SetTemperature), 2) : Helper.Helper.GetHexFromInt((SetTemperature), 2);
                    }
                    break;

            }

            // An empty postfix means the limit was hit or the parameter was unknown, so no send is
            // scheduled.
            if (!string.IsNullOrEmpty(altPostFixForTemperatureAttribute))
                await DelayingSendTemperatureValue(altPostFixForTemperatureAttribute);
        }

        private async Task DelayingSendTemperatureValue(string temperatureValue)
        {
            try
            {
                // Exchange installs the new source and returns the old one, which is cancelled in
                // the same step; a delay still running from an earlier tap is abandoned.
                Interlocked.Exchange(ref throttleCts, new CancellationTokenSource()).Cancel();
                // The outer await yields the continuation's inner task and the inner await runs
                // SendTemperatureValues; with OnlyOnRanToCompletion a cancelled delay cancels the
                // continuation, so the await throws and the catch below absorbs it. Example: taps
                // at 0, 200 and 400 ms send only the third value, near 900 ms.
                _ = await await Task.Delay(TimeSpan.FromMilliseconds(500), throttleCts.Token)
                .ContinueWith(
                    async task => await SendTemperatureValues(temperatureValue),
                    CancellationToken.None,
                    TaskContinuationOptions.OnlyOnRanToCompletion,
                    TaskScheduler.FromCurrentSynchronizationContext());
            }
            catch (Exception ex)
            {
                // Reached on every superseded tap, since cancellation surfaces as an exception, as
                // well as on real send failures.
                Logger.Warn($"Could not delay sending Temp values{ex.Message}", LogsToWrite.ViewmodeLogs, nameof(DelayingSendTemperatureValue));
            }
        }
        /// <summary>
        /// A command that fails is logged and shown to the user.
        /// </summary>
        private async Task SendCommandAsync(string clusterId, string command, string value)
        {
            try
            {
                // The response is awaited but not inspected, so only an exception counts as
                // failure here.
                await deviceService.SendActionCommand(DeviceId, EndpointId, clusterId, command, value);
            }
            catch (Exception ex)
            {
                // Failures are logged and shown to the user, not rethrown, so callers always
                // continue normally.
                Logger.Warn($"Could not send the command {command}: {ex.Message}", LogsToWrite.ViewmodeLogs, nameof(SendCommandAsync));
                ShowToast(Helper.Helper.GetLocalizedString("unknown_error_message"));
            }
        }

        private async Task<bool> SendTemperatureValues(string temperatureValue)
        {
            // Same test-mode payload as the other buttons, with the hex temperature as the value.
            if (isForTesting)
                await SendCommandAsync("F200", "08", $"{2},{currentRemoteIndex},{temperatureValue}");
            else
            {
                await SendCommandAsync(ClusterId, "01", temperatureValue.ToString());
            }
            // The result is true even when the send failed, since SendCommandAsync swallows
            // errors.
            return await Task.FromResult(true);
        }
        #endregion

        #region Getting Attributes value
        public void SetAllAttributesAppropriate(DeviceReportDatum deviceReportDatum)
        {
            // Every flag is cleared first so that, after a report, at most one mode flag and one
            // fan flag are true; the setters raise events only for flags whose value really
            // changes.
            PowerbtnIsActive = false;
            ACCoolIsActive = false;
            ACDehumIsActive = false;
            ACHeatIsActive = false;
            ACSmartIsActive = false;
            ACSpeedIsActive = false;
            FanAutoIsActive = false;
            FanLowIsActive = false;
            FanMediumIsActive = false;
            FanHighIsActive = false;
            // The attribute is parsed as a decimal integer in Celsius; it is converted to
            // Fahrenheit only for display when the gateway unit is "f".
            if (int.TryParse(GetACAttribute(deviceReportDatum, "00B0"), out var accurentTemprature))
            {
                // The null-conditional means a missing gateway leaves the unit empty and the
                // Celsius value is shown.
                var gatewayPreferredTempUnit = gatewayService.GetSelectedGateway()?.tempUnit;
                if (!string.IsNullOrEmpty(gatewayPreferredTempUnit) && string.Equals(gatewayPreferredTempUnit.ToLower(), "f"))
                {
                    double convertedTempToFah = Helper.Helper.ConvertToFahrenheit(accurentTemprature, false);
                    SetTemperature = Convert.ToInt32(convertedTempToFah);
                }
                else
                {
                    SetTemperature = accurentTemprature;
                }
            }
            else
            {
                // With no readable temperature the configured minimum is shown, converted the same
                // way as the limits in OnTemperatureTapped.
                var deafultTemp = DependencyService.Get<IConfigurationService>().GetThermostateDefaultMinTempValue();
                var gatewayPreferredTempUnit = gatewayService.GetSelectedGateway()?.tempUnit;
                if (!string.IsNullOrEmpty(gatewayPreferredTempUnit) && string.Equals(gatewayPreferredTempUnit.ToLower(), "f"))
                {
                    deafultTemp = Convert.ToInt32(Helper.Helper.ConvertToFahrenheit(Convert.ToDouble(deafultTemp), false));
                }
                SetTemperature = deafultTemp;
            }
            // bool.TryParse accepts only "true" or "false" (any case); anything else, or a missing
            // attribute, leaves power shown as off.
            if (bool.TryParse(GetACAttribute(deviceReportDatum, "0010"), out var powerGetValue))
            {
                PowerbtnIsActive = powerGetValue;
            }
            else
            {
                PowerbtnIsActive = false;
            }
            // Mode values 0 to 4 map to Cool, Heat, Smart, Speed and Dehum; another integer leaves
            // every mode flag false, while a missing or non-numeric attribute falls back to Cool.
            if (int.TryParse(GetACAttribute(deviceReportDatum, "00A0"), out var modeGetValue))
            {
                switch (modeGetValue)
                {
                    case 0x00:
                        ACCoolIsActive = true;
                        break;
                    case 0x01:
                        ACHeatIsActive = true;
                        break;
                    case 0x02:
                        ACSmartIsActive = true;
                        break;
                    case 0x03:
                        ACSpeedIsActive = true;
                        break;
                    case 0x04:
                        ACDehumIsActive = true;
                        break;
                }
            }
            else
            {
                ACCoolIsActive = true;
            }
            // Fan values 0 to 3 map to Auto, Low, Medium and High; another integer leaves every
            // fan flag false, and a missing or non-numeric attribute falls back to Auto.
            if (int.TryParse(GetACAttribute(deviceReportDatum, "00F0"), out var fanGetValue))
            {
                switch (fanGetValue)
                {
                    case 0x00:
                        FanAutoIsActive = true;
                        break;
                    case 0x01:
                        FanLowIsActive = true;
                        break;
                    case 0x02:
                        FanMediumIsActive = true;
                        break;
                    case 0x03:
                        FanHighIsActive = true;
                        break;
                }
            }
            else
            {
                FanAutoIsActive = true;
            }
        }
        public string GetACAttribute(DeviceReportDatum deviceReportDatum, string attName)
        {
            // Endpoints are tried in list order and the first one whose ClusterId input capability
            // has the attribute wins; no endpoints or no match returns null, which sends the
            // caller to its defaults.
            for (int i = 0; i < deviceReportDatum.endpoints.Count; i++)
            {
                string endpoint = deviceReportDatum.endpoints[i].endpoint;
                // The lookup uses this view model's DeviceId rather than the id inside the passed
                // report.
                var incap = Helper.Helper.TryGetIncap(deviceReportDatum, Convert.ToString(DeviceId), endpoint, ClusterId);
                if (incap != null)
                {
                    var att = Helper.Helper.TryGetAttribute<string>(incap, attName);
                    if (att != null)
                    {
                        return att;
                    }
                }
            }
            return null;
        }
        #endregion
        /// <summary>
        /// Changes the index used by every later test-mode command; the value is not checked
        /// against the list given to the constructor.
        /// </summary>
        public void SetNewCurrentIndex(string s)
        {
            currentRemoteIndex = s;
        }
    }
}
