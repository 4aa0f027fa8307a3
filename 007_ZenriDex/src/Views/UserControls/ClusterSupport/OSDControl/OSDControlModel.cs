/*
 * Holds the camera's on-screen display flag, attribute "0012", for the card's switch: the flip card's
 * model on another attribute, so only a change made through IsOSDToggled's setter is written to the device.
 */
using ZenriDex.Data.Device;
using ZenriDex.Models.Responses;
using ZenriDex.Views.UserControls.ClusterSupport.CameraFlipControl;

namespace ZenriDex.Views.UserControls.ClusterSupport.OSDControl
{
    public class OSDControlModel : CameraFlipContolModel
    {
        public OSDControlModel(IDeviceService deviceService, string deviceId, string gatewayId, string clusterId, string endpoint, Outcap outcap)
            : base(deviceService, deviceId, gatewayId, clusterId, endpoint, outcap, "0012", nameof(IsOSDToggled))
        {
        }

        public bool IsOSDToggled
        {
            get => IsFlipToggled;
            set => IsFlipToggled = value;
        }
    }
}
