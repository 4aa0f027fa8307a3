/*
 * The camera-restart card: tapping restart sends the camera cluster's restart command (the one that
 * goes with its restart capability "000B"); the tap is offered while the camera is reachable.
 */
using System.Windows.Input;
using ZenriDex.Data.Device;
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport.CameraRestartControl
{
    public class CameraRestartViewModel : ControlModelBase
    {
        private const string RestartCommandId = "0B";
        private bool isRestartEnabled = true;

        public CameraRestartViewModel(IDeviceService deviceService, string deviceId, string clusterId, string endpoint)
            : base(clusterId, endpoint, deviceId, null)
        {
            RestartCameraCommand = new Command(async () =>
            {
                IsRestartEnabled = false;
                await deviceService.SendActionCommand(DeviceID, this.endpoint, this.clusterId, RestartCommandId);
            });
        }

        public ICommand RestartCameraCommand { get; }

        public bool IsRestartEnabled
        {
            get { return isRestartEnabled; }
            set { SetProperty(ref isRestartEnabled, value); }
        }

        public void UpdatedValues(string status)
        {
            IsRestartEnabled = status != "unreachable";
        }
    }
}
