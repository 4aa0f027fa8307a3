/*
 * Base of the home tabs whose device rows can be operated in place (DeviceListItem). A row's
 * switch sends on/off on the OnOff cluster, the siren row stops the warning device, the thermostat
 * row asks for a new set-point and the camera row opens the device page.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using ZenriDex.Data.Device;
using ZenriDex.Helper;
using ZenriDex.Models.Device;
using ZenriDex.Models.Responses;
using ZenriDex.Views;

namespace ZenriDex.ViewModels
{
    public class TabbedPageDeviceInteractableViewModel : TabbedPageBaseViewModel
    {
        protected readonly IDeviceService deviceService;

        public TabbedPageDeviceInteractableViewModel()
        {
            deviceService = DependencyService.Get<IDeviceService>();
        }

        /// <summary>
        /// Sends the row's switch state, "01" on or "00" off, to its endpoint's OnOff cluster.
        /// </summary>
        public virtual void SendActionCommand(DeviceListItem item)
        {
            Send(() => deviceService.SendActionCommand(item.Id, item.EndPoint, ClusterIds.OnOff, item.SwitchEnabled ? "01" : "00"));
        }

        public virtual void OnStopSirenClicked(DeviceListItem item)
        {
            Send(() => deviceService.SendActionCommand(item.Id, item.EndPoint, ClusterIds.IASWD, Constants.SirenCommandId, Constants.SirenOffCommandValue));
        }

        /// <summary>
        /// There is no separate camera stream page: the device page holds the camera control.
        /// </summary>
        public virtual void OpenCameraStreamPage(DeviceListItem item)
        {
            Helper.Helper.NavigatePage(new DeviceDetailsPage(item.Id, item.IsGroup));
        }

        public virtual void OpenRemoteControlPage(DeviceListItem item)
        {
            Helper.Helper.NavigatePage(new DeviceDetailsPage(item.Id, item.IsGroup));
        }

        /// <summary>
        /// Pages with a temperature picker override this; elsewhere the device page offers the
        /// thermostat control.
        /// </summary>
        public virtual void ThermostatSetTempSelected(DeviceListItem item)
        {
            Helper.Helper.NavigatePage(new DeviceDetailsPage(item.Id, item.IsGroup));
        }

        /// <summary>
        /// Runs a device command off the UI thread and shows a toast when it fails.
        /// </summary>
        protected void Send(Func<Task> command)
        {
            Task.Run(async () =>
            {
                try
                {
                    await command();
                }
                catch (Exception e)
                {
                    Helper.Helper.Error($"Device command failed: {e.Message}", PlatformInterfaces.LogsToWrite.ViewmodeLogs);
                    Device.BeginInvokeOnMainThread(() => Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("on_service_error")));
                }
            });
        }

        /// <summary>
        /// The first endpoint of the device with an OnOff incap, with that incap.
        /// </summary>
        protected static Tuple<string, Incap> GetOnOffIncap(DeviceReportDatum device)
        {
            if (device?.endpoints == null)
            {
                return null;
            }
            foreach (var endpoint in device.endpoints)
            {
                var incap = Helper.Helper.TryGetIncap(device, null, endpoint.endpoint, ClusterIds.OnOff);
                if (incap != null)
                {
                    return Tuple.Create(endpoint.endpoint, incap);
                }
            }
            return null;
        }

        protected static bool IsOn(Incap onOffIncap)
        {
            return onOffIncap != null && onOffIncap.TryGetValue("0000", out var value) && bool.TryParse(value?.ToString(), out var on) && on;
        }
    }
}
