/*
 * Builds the view model for an infrared fan remote card. The constructor reads manufacturer, name
 * and parent-device attributes from the incap into a localized title and subtitle, and tapping the
 * menu opens the IR remote page for this device and endpoint.
 */
using System.Windows.Input;
using ZenriDex.Data.Device;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using ZenriDex.Views.Devices.Tuya.IR;
using Xamarin.Forms;
using static ZenriDex.Helper.Helper;

namespace ZenriDex.Views.UserControls.ClusterSupport.IRControlFanControl
{
    public class IRControlFanControlModel : ControlModelBase
    {
        private IDeviceService deviceService;

        public ICommand OnMenuTappedCommand { get; }

        public IRControlFanControlModel(string deviceId, string gatewayId, string endpoint, Incap incap) : base("F205", endpoint, deviceId, gatewayId)
        {
            this.OnMenuTappedCommand = new Command(OnMenuTapped);

            deviceService = DependencyService.Get<IDeviceService>();

            // A missing attribute becomes an empty string, so the title shows a blank part instead
            // of "null".
            var manucfacturer = TryGetAttribute<string>(incap, "0002") ?? "";
            var name = TryGetAttribute<string>(incap, "0003") ?? "";

            this.RemoteControlTitle = string.Format(GetLocalizedString("ir_control_Fan_title"), $"{manucfacturer} {name}");

            // The parent name stays empty when attribute "0000" is absent or the device service
            // returns no device for it, and the subtitle is formatted either way.
            string parent = "";
            var parent_device_id = TryGetAttribute<string>(incap, "0000");

            if (parent_device_id != null)
            {
                var parent_device = deviceService.GetDevice(parent_device_id);

                if (parent_device != null)
                {
                    parent = parent_device.name;
                }
            }

            this.RemoteControlSubtitle = string.Format(GetLocalizedString("ir_control_remote_parent"), parent);
        }

        public string RemoteControlSubtitle { get; }
        public string RemoteControlTitle { get; }

        private void OnMenuTapped()
        {
            // The page receives the same title that this card shows.
            NavigatePage(new IRRemoteControlBasePage(
                DeviceID,
                endpoint,
                clusterId,
                false,
                RemoteControlTitle));
        }

    }

}
