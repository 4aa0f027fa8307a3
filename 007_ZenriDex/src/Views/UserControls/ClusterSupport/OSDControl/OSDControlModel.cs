/*
 * Holds the camera's on-screen display flag, attribute "0012", for the card's switch, in the same way as
 * CameraMirrorControlModel: only a change made through IsOSDToggled's setter is written to the device.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ZenriDex.Data.Device;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using static ZenriDex.Helper.Constants;

namespace ZenriDex.Views.UserControls.ClusterSupport.OSDControl
{
    public class OSDControlModel : ControlModelBase
    {
        protected IDeviceService DeviceService { get; }
        private bool value;

        public OSDControlModel(IDeviceService deviceService, string deviceId, string gatewayId, string clusterId, string endpoint, Outcap outcap)
            : base(clusterId, endpoint, deviceId, gatewayId)
        {
            DeviceService = deviceService;
            value = Helper.Helper.TryGetAttribute<bool>(outcap, "0012");
        }

        public bool IsOSDToggled
        {
            get => value;
            set
            {
                if (value != this.value)
                {
                    SetProperty(ref this.value, value);
                    _ = Task.Run(() => DeviceService.WriteAttributes(DeviceID, endpoint, clusterId,
                        new List<Value> { new Value { id = "0012", datatype = DataType.Boolean.ToDescriptionString(), value = IsOSDToggled } }, null));
                }
            }
        }

        public override void UpdateControl(Outcap outcap)
        {
            SetProperty(ref value, Helper.Helper.TryGetAttribute<bool>(outcap, "0012"), nameof(IsOSDToggled));
        }
    }
}
