/*
 * View model for a cluster "FF96" device control that shows a manual feed entry, a water UV
 * switch, or both, depending on whether the stored Incap reports attributes "0000" and "0100".
 * SetUI sets the visibility flags and switch state from that Incap. Changing the switch writes
 * "0100" to the device only when the value differs from the Incap's, so state reported by the
 * device is not sent back.
 */
using ZenriDex.Data.Device;
using ZenriDex.Helper;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using ZenriDex.Views.Devices;
using ZenriDex.Views.Devices.Tuya;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport.TuyaPetWaterControl
{
    public class TuyaPetWaterControlModel : ControlModelBase
    {
        string deviceId, endpointId;
        Incap incap;
        IDeviceService deviceService;
        bool isSwitchToggled;

        public TuyaPetWaterControlModel(IDeviceService deviceService, string deviceId, string gatewayId,
            string endpoint, Incap incap)
            : base("FF96", endpoint, deviceId, gatewayId)
        {
            this.deviceService = deviceService;
            this.deviceId = deviceId;
            endpointId = endpoint;
            this.clusterId = clusterId;
            this.incap = incap;

            SetUI(incap);

            // The feed and schedule commands open pages for the same device and endpoint.
            OnFeedTappedCommand = new Command(() =>
            {
                Helper.Helper.NavigatePage(new TuyaPetFeedPage(deviceId, endpoint, incap));
            });

            SchedulerTappedCommand = new Command(() =>
            {
                Helper.Helper.NavigatePage(new ScheduleListPage(deviceId,
                    "FF96", 
                    endpoint));
            });
        }

        public ICommand OnFeedTappedCommand { get; }

        public ICommand SchedulerTappedCommand { get; }

        public bool IsWaterUVExposed { get; set; }
        public bool IsManualFeederExposed { get; set; }
        public bool IsSeparatorVisible { get; set; }

        public bool IsSwitchToggled
        {
            get => isSwitchToggled; 
            set
            {
                SetProperty(ref isSwitchToggled, value);
                SendWaterUVUpdateRequestIfRequired();
            }
        }

        void SetUI(Incap incap)
        {
            IsManualFeederExposed = Helper.Helper.DoesAttributeExists(incap, "0000");
            IsWaterUVExposed = Helper.Helper.DoesAttributeExists(incap, "0100");
            IsSeparatorVisible = IsWaterUVExposed && IsManualFeederExposed;

            // Assigning here runs the setter, but the value equals the Incap's, so no write is
            // sent.
            if (IsWaterUVExposed)
                IsSwitchToggled = Helper.Helper.TryGetAttribute<bool>(incap, "0100");
        }

        /// <summary>
        /// The field is replaced before SetUI runs, so the setter compares against the new state; a
        /// report of "0100" = true sets the switch to true and sends nothing.
        /// </summary>
        public override void UpdateControl(Incap incap) => SetUI(this.incap = incap);

        void SendWaterUVUpdateRequestIfRequired()
        {
            IsWaterUVExposed = Helper.Helper.DoesAttributeExists(incap, "0100");

            // If the Incap holds false and the user switches on, the values differ, so {id "0100",
            // value true} is written.
            if (IsWaterUVExposed && IsSwitchToggled != Helper.Helper.TryGetAttribute<bool>(incap, "0100"))
            {
                // The write runs on a thread-pool task and is not awaited.
                Task.Run(() =>
                {
                    var writeAttributeRequest = new System.Collections.Generic.List<Value>();
                    writeAttributeRequest.Add(new Value { id = "0100", value = IsSwitchToggled });
                    deviceService.WriteAttributes(deviceId, endpointId, "FF96", writeAttributeRequest);
                });
            }
        }
    }
}
