/*
 * Holds the camera's flip flag, attribute "0002", for the card's switch, in the same way as
 * CameraMirrorControlModel: only a change made through IsFlipToggled's setter is written to the device.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ZenriDex.Data.Device;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using static ZenriDex.Helper.Constants;

namespace ZenriDex.Views.UserControls.ClusterSupport.CameraFlipControl
{
    public class CameraFlipContolModel : ControlModelBase
    {
        protected IDeviceService DeviceService { get; }
        private bool value;
        /// <summary>
        /// This field and propertyName are fixed per instance. This class uses "0002" and
        /// IsFlipToggled, and OSDControlModel passes its own pair, so one write path serves both
        /// switches.
        /// </summary>
        private readonly string attributeId;
        private readonly string propertyName;

        public CameraFlipContolModel(IDeviceService deviceService, string deviceId, string gatewayId, string clusterId, string endpoint, Outcap outcap)
            : this(deviceService, deviceId, gatewayId, clusterId, endpoint, outcap, "0002", nameof(IsFlipToggled))
        {
        }

        /// <summary>Another boolean attribute of the camera cluster, shown under another property name (OSDControlModel).</summary>
        protected CameraFlipContolModel(IDeviceService deviceService, string deviceId, string gatewayId, string clusterId, string endpoint, Outcap outcap,
            string attributeId, string propertyName)
            : base(clusterId, endpoint, deviceId, gatewayId)
        {
            DeviceService = deviceService;
            this.attributeId = attributeId;
            this.propertyName = propertyName;
            // The initial state is read from the outcap and stored straight into the field, so no
            // change is raised and nothing is written.
            value = Helper.Helper.TryGetAttribute<bool>(outcap, attributeId);
        }

        public bool IsFlipToggled
        {
            get => value;
            set
            {
                // A set to the value already held does nothing, so a binding that echoes the
                // current state causes no write.
                if (value != this.value)
                {
                    // The configured property name is raised rather than the caller's name, so
                    // that a subclass property such as IsOSDToggled updates its binding.
                    SetProperty(ref this.value, value, propertyName);
                    // The requested state is captured now, because the field can change before the
                    // write ends.
                    bool requested = value;
                    // The write runs on the thread pool. The continuation runs only when the write
                    // faults or is cancelled, and it goes back to the main thread before touching
                    // bound state.
                    _ = Task.Run(() => DeviceService.WriteAttributes(DeviceID, endpoint, clusterId,
                        new List<Value> { new Value { id = attributeId, datatype = DataType.Boolean.ToDescriptionString(), value = IsFlipToggled } }, null))
                        .ContinueWith(task => Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                        {
                            // The switch is rolled back only if the field still holds the state
                            // that failed. For example, the user turns it on, the write throws,
                            // and the field is still true, so it becomes false and the switch
                            // flips back. A newer change is left alone.
                            if (this.value == requested)
                                SetProperty(ref this.value, !requested, propertyName);
                        }), TaskContinuationOptions.NotOnRanToCompletion);
                }
            }
        }

        public override void UpdateControl(Outcap outcap)
        {
            // A device report updates the switch through SetProperty alone and is never written
            // back to the device.
            SetProperty(ref value, Helper.Helper.TryGetAttribute<bool>(outcap, attributeId), propertyName);
        }
    }
}
