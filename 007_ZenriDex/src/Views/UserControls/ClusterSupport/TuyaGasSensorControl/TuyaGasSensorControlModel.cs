/*
 * Drives a gas sensor view for cluster "FF9A" by reading attribute "0001" (self-check) and
 * attribute "0002" (level) from an Incap snapshot. SetUI turns these into visibility flags and a
 * percent text. The constructor and each UpdateControl call run SetUI, so the view follows the
 * latest snapshot. StartCommand sends a "00" action on a background task and opens an alert on the
 * main thread. Later self-check states go out through MessagingCenter under DYNAMIC_ALERT_TEXT.
 */
using System.Windows.Input;
using System.Threading.Tasks;
using Xamarin.Forms;

using ZenriDex.Models.Responses;
using ZenriDex.Helper;
using ZenriDex.Data.Device;

namespace ZenriDex.Views.UserControls.ClusterSupport.TuyaGasSensorControl
{
    public class TuyaGasSensorControlModel : ControlModelBase
    {
        #region Fields

        private string deviceId;
        private string endpointId;
        private Incap incap;
        private IDeviceService deviceService;

        /// <summary>
        /// Backing field for LELValue; SetProperty raises the change so bound views refresh.
        /// </summary>
        private string lELValue;

        #endregion

        #region Ctor

        public TuyaGasSensorControlModel(
            IDeviceService deviceService, 
            string deviceId, 
            string gatewayId, 
            string endpoint, 
            Incap incap) : base("FF9A", endpoint, deviceId, gatewayId)
        {
            this.deviceService = deviceService;
            this.deviceId = deviceId;
            this.endpointId = endpoint;
            this.clusterId = clusterId;
            this.incap = incap;

            StartCommand = new Command(OnStartCommandClicked);

            this.SetUI(incap);

        }

        #endregion

        #region Properties

        public bool IsSelfCheckExposed { get; set; }

        public bool IsLELExposed { get; set; }

        public string LELValue 
        { 
            get
            { 
                return this.lELValue;
            }
            set
            {
                this.SetProperty(ref this.lELValue, value);
            }
        }

        /// <summary>
        /// Computed on each read, true only when both sections are shown.
        /// </summary>
        public bool IsLELExposedSeparatorVisible { get { return IsLELExposed && IsSelfCheckExposed; } }

        public ICommand StartCommand { get; }

        #endregion

        #region Methods

        private void SetUI(Incap incap)
        {
            
            // Both flags are recomputed from whatever snapshot is passed, so a snapshot lacking an
            // attribute clears its flag.
            this.IsSelfCheckExposed = Helper.Helper.DoesAttributeExists(incap, "0001");
            this.IsLELExposed = Helper.Helper.DoesAttributeExists(incap, "0002");

            if (this.IsLELExposed == true)
            {
                var level = Helper.Helper.TryGetAttribute<int?>(incap, "0002");
                if(level != null)
                {
                    // The raw level is divided by 100 before the localized percent text is
                    // appended, so 2500 becomes "25" plus that text. A null level leaves the
                    // previous text untouched.
                    float convertedLevelPercent = (float)level / 100;
                    this.LELValue = $"{convertedLevelPercent}{Helper.Helper.GetLocalizedString("percent")}"; 
                }
            }

        }

        private void OnStartCommandClicked(object obj)
        {

            int intialState = 2;
            // The task is not awaited, so the alert below opens without waiting for the send to
            // finish.
            Task.Run(() => { 
                // NOTE: the actual and same reponse can be read in the self-checking
                // result attribute
                this.deviceService.SendActionCommand(
                    this.deviceId,
                    this.endpointId,
                    this.clusterId,
                    "00"
                    );
                return; });

            // The alert's first text comes from state code 2 passed to the localizer.
            Device.BeginInvokeOnMainThread(() => {
                // show the dynamic alert
                Helper.Helper.showAlert(
                    Helper.Helper.GetLocalizedString("gas_sensor_checking_result_popup_title"), 
                    Helper.Helper.GetLocalizedGasSensorSelfCheckingState(intialState.ToString()), 
                    Helper.Helper.GetLocalizedString("ok")
                    );
            });

        }

        public override void UpdateControl(Incap incap)
        {

            // A message is sent only when the snapshot carries attribute 0001. A null value falls
            // back to state code 3.
            if (Helper.Helper.DoesAttributeExists(incap, "0001") == true)
            {
                var newState = Helper.Helper.TryGetAttribute<int?>(incap, "0001");

                if(newState != null)
                    MessagingCenter.Send<object, string>(this, Constants.Messages.DYNAMIC_ALERT_TEXT, Helper.Helper.GetLocalizedGasSensorSelfCheckingState(newState.Value.ToString()));
                else
                {
                    int initalState = 3;
                    MessagingCenter.Send<object, string>(this, Constants.Messages.DYNAMIC_ALERT_TEXT, Helper.Helper.GetLocalizedGasSensorSelfCheckingState(initalState.ToString()));
                }
            }

            // Runs even without 0001, so the exposure flags and level text still update.
            this.SetUI(incap);

        }

        #endregion
    }
}
