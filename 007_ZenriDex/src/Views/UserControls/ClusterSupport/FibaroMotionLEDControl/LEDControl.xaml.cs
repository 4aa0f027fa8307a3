/*
 * Keeps an on/off switch in sync with attribute "0001" of a device cluster and lets the user
 * change it. The state is read from device data through GetLEDInitialValue at construction and on
 * each UpdateControl call. A user toggle runs a background write of the attribute through
 * IDeviceService, and a failed write rolls the switch back on the main thread.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ZenriDex.Controls;
using ZenriDex.Data.Device;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.FibaroMotionLEDControl
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LEDControl : StackLayout
    {
        public LEDControl(LEDControlModel lEDControlModel)
        {
            InitializeComponent();
            BindingContext = lEDControlModel;
        }
    }

    public class LEDControlModel : ControlModelBase
    {
        protected IDeviceService DeviceService { get; }

        private bool isSwitchToggled;

        public LEDControlModel(string deviceId, string gatewayId, string clusterId, string endpoint, Incap incap) : base(clusterId, endpoint, deviceId, gatewayId)
        {
            DeviceService = DependencyService.Get<IDeviceService>();
            DeviceID = deviceId;
            GatewayID = gatewayId;
            this.clusterId = clusterId;
            this.endpoint = endpoint;
            // Sets the field directly, so building the control sends no write to the device.
            isSwitchToggled = GetLEDInitialValue(incap);
        }

        public bool IsSwitchToggled
        {
            get { return isSwitchToggled; }
            set
            {
                // Setting the same value again does nothing and sends no write.
                if (isSwitchToggled != value)
                {
                    SetProperty(ref isSwitchToggled, value);
                    OnSwitchStateChanged();
                }
            }
        }

        void OnSwitchStateChanged()
        {
            Task.Run(async () =>
            {
                // The value is captured once so that a later rollback can tell whether the state
                // has changed since this request.
                bool requested = IsSwitchToggled;
                var values = new List<Value>();
                values.Add(new Value()
                {
                    id = "0001",
                    datatype = Helper.Constants.ToDescriptionString(Helper.Constants.DataType.UInt8Bit),
                    value = requested ? "0A" : "00"
                });
                try
                {
                    await DeviceService.WriteAttributes(DeviceID, endpoint, clusterId, values, null);
                }
                catch (Exception)
                {
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                    {
                        // A rollback happens only if the state still equals this request. For
                        // example, toggling on followed by a failed write resets the switch to
                        // false, while a newer value is left alone. Assigning the field skips
                        // another write.
                        if (isSwitchToggled == requested)
                            SetProperty(ref isSwitchToggled, !requested, nameof(IsSwitchToggled));
                    });
                }
            });
        }

        public override void UpdateControl(Incap incap)
        {
            bool ledInitialValue = GetLEDInitialValue(incap);
            // Writing the field rather than the property updates the UI without sending the
            // refreshed value back to the device.
            SetProperty(ref isSwitchToggled, ledInitialValue, nameof(IsSwitchToggled));
        }

        public bool GetLEDInitialValue(Incap incap)
        {
            // A null value returns false, as do "0" and "00". Any other string, such as "0A",
            // returns true.
            string value = Helper.Helper.TryGetAttribute<string>(incap, "0001");
            if (value != null)
            {
                if (String.Equals(value, "0") || String.Equals(value, "00"))
                {
                    return false;
                }
                return true;
            }
            return false;
        }
    }
}
