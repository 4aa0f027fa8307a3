/*
 * View model for a roller shutter control that mirrors device attributes from an Incap and writes
 * user actions back through the device service. The constructor and UpdateControl both pass the
 * Incap to GetRollerShutterStatus, which sets the start-request flag from attribute "0011" and the
 * switch state from "FF00". The start command writes "0011" only while that flag is true, then
 * clears it until a later update allows it again. Toggling the switch from the UI writes "FF00";
 * values that come from the device do not.
 */
using ZenriDex.Data.Device;
using ZenriDex.Helper;
using ZenriDex.Models;
using ZenriDex.Models.Requests;
using Xamarin.Forms;
using System.Windows.Input;
using ZenriDex.Models.Responses;
using System.Threading.Tasks;

namespace ZenriDex.Views.UserControls.ClusterSupport.RollerShutterControl
{
    public class RollerShutterControlModel : ControlModelBase
    {
        bool shouldSendRequest;
        protected IDeviceService DeviceService { get; }
        public RollerShutterControlModel(IDeviceService deviceService, string deviceId, string gatewayId, string clusterId, string endpoint, Incap incap) : base(clusterId, endpoint, deviceId, gatewayId)
        {
            DeviceService = deviceService;
            DeviceID = deviceId;
            GatewayID = gatewayId;
            this.clusterId = clusterId;
            this.endpoint = endpoint;
            StartCommand = new Command(OnStartButtonClicked);
            ShouldSendRequest = true;
            GetInitialValues(incap);

            DeviceID = deviceId;
            deviceService = DependencyService.Get<IDeviceService>();
        }

        public ICommand StartCommand { get; }

        public bool ShouldSendRequest
        {
            get
            { return shouldSendRequest; }
            set
            {
                SetProperty(ref shouldSendRequest, value);
            }
        }

        void GetInitialValues(Incap incap)
        {
            GetRollerShutterStatus(incap);
        }

        public override void UpdateControl(Incap incap)
        {
            GetRollerShutterStatus(incap);
        }

        /// <summary>
        /// Status "0" or a missing status re-enables the start request, "1" disables it, and any
        /// other value leaves the flag as it was.
        /// </summary>
        void GetRollerShutterStatus(Incap incap)
        {
            string status = Helper.Helper.TryGetAttribute<string>(incap, "0011");
            if (incap.ContainsKey("FF00") && incap["FF00"] != null)
            {
                bool switchState = Helper.Helper.TryGetAttribute<bool>(incap, "FF00");
                // Once shown, the direction control is never hidden again here, even if a later
                // update lacks "FF00".
                ShowDirectionControl = true;
                // Sets the backing field instead of IsSwitchEnabled so a value reported by the
                // device does not trigger OnSwitchStateChanged and get written back to it.
                SetProperty(ref isSwitchEnabled, switchState, nameof(IsSwitchEnabled));
            }

            if (status != null)
            {
                if (string.Equals(status, "0"))
                {
                    ShouldSendRequest = true;
                }
                if (Equals(status, "1"))
                {
                    ShouldSendRequest = false;
                    return;
                }
            }
            else
            {
                ShouldSendRequest = true;
            }
        }

        void OnStartButtonClicked()
        {
            if (ShouldSendRequest)
            {
                // The write runs on a background task, so ShouldSendRequest is cleared only after
                // WriteAttributes returns, and a second tap before then can queue another write.
                Task.Run(() =>
                {
                    var values = new System.Collections.Generic.List<Value>();
                    values.Add(new Value()
                    {
                        id = "0011",
                        datatype = Constants.ToDescriptionString(Constants.DataType.UInt24Bit),
                        value = "01"
                    }
                    );
                    DeviceService.WriteAttributes(DeviceID, endpoint, clusterId, values, null);
                    ShouldSendRequest = false;
                });
            }
        }

        bool isSwitchEnabled;
        public bool IsSwitchEnabled
        {
            get { return isSwitchEnabled; }
            set
            {
                // Only a real change raises notification and sends a write, so setting the current
                // value again sends nothing.
                if (value != isSwitchEnabled)
                {
                    SetProperty(ref isSwitchEnabled, value);
                    OnSwitchStateChanged();
                }
            }
        }

        protected void OnSwitchStateChanged()
        {
            Task.Run(() =>
            {
                // The task reads isSwitchEnabled when it runs, not when the switch changed.
                var values = new System.Collections.Generic.List<Value>();
                values.Add(new Value()
                {
                    id = "FF00",
                    datatype = Constants.ToDescriptionString(Constants.DataType.Boolean),
                    value = isSwitchEnabled
                }
                );
                DeviceService.WriteAttributes(DeviceID, endpoint, clusterId, values, null);
            });
        }

        public bool showDirectionControl;
        public bool ShowDirectionControl
        {
            get { return showDirectionControl; }
            set
            { SetProperty(ref showDirectionControl, value); }

        }
    }
}
