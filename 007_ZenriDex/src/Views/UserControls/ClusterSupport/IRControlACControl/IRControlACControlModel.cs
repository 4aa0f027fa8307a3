/*
 * Builds the text and tap action for a tile bound to one remote. The title fills a localized
 * template with the "0002" and "0003" incap attributes, which are read once at construction. The
 * subtitle names the device whose id is in attribute "0000". Tapping opens a remote control page
 * and passes it the device id, endpoint, cluster id and title.
 */
using ZenriDex.Data.Device;
using ZenriDex.Helper;
using System.Windows.Input;
using ZenriDex.Models.Responses;
using Xamarin.Forms;
using ZenriDex.Views.Devices.Tuya.IR;

namespace ZenriDex.Views.UserControls.ClusterSupport.IRControlACControl
{
    public class IRControlACControlModel : ControlModelBase
    {
        private IDeviceService deviceService;

        public string RemoteControlSubtitle { get; }
        public ICommand OnMenuTappedCommand { get; }
        public string RemoteControlTitle { get; }

        public IRControlACControlModel(
            string deviceId,
            string gatewayId,
            string endpoint,
            Incap incap) : base("F204", endpoint, deviceId, gatewayId)
        {
            OnMenuTappedCommand = new Command(OnMenuTapped);
            deviceService = DependencyService.Get<IDeviceService>();

            // A missing attribute becomes an empty string, so a remote with neither one gets a
            // title built from a single space.
            var brand = incap.TryGetAttribute<string>("0002") ?? "";
            var model = incap.TryGetAttribute<string>("0003") ?? "";

            RemoteControlTitle = string.Format(
                                    Helper.Helper.GetLocalizedString("ir_control_AC_title"),
                                    $"{brand} {model}" );

            string remoteName = "";
            string remoteParentId = incap.TryGetAttribute<string>("0000");

            // With no parent id, or if GetDevice returns null, the subtitle template is filled
            // with an empty name.
            if (remoteParentId != null)
            {
                remoteName = deviceService.GetDevice(remoteParentId)?.name ?? "";
            }

            RemoteControlSubtitle = string.Format(
                                        Helper.Helper.GetLocalizedString("ir_control_remote_parent"),
                                        remoteName);
        }
        private void OnMenuTapped()
        {
            Helper.Helper.NavigatePage(new IRRemoteControlBasePage(DeviceID, endpoint, clusterId, false, this.RemoteControlTitle));
        }
    }
}
