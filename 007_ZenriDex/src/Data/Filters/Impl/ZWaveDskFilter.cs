/*
 * Handles the two Z-Wave DSK broadcast kinds, zwaveRequestDsk and zwaveReportedDsk. Both are
 * deserialized into ZWaveDskBroadcast and passed to separate device service methods. The class
 * implements only IBroadcastMessageFilter, so it offers no async broadcast entry point. Its two
 * fields are assigned once in the constructor and are not readonly.
 */
using ZenriDex.Data.Device;
using ZenriDex.Manager;
using ZenriDex.Models.Responses;
using Xamarin.Forms;

namespace ZenriDex.Data.Filters.Impl
{
    public class ZWaveDskFilter : IBroadcastMessageFilter
    {
        private IDeviceService deviceService;
        private IServiceFormatter serviceFormatter;

        public ZWaveDskFilter()
        {
            deviceService = DependencyService.Get<IDeviceService>();
            serviceFormatter = DependencyService.Get<IServiceFormatter>();
        }

        public bool InterceptMessage(string message)
        {
            bool isHandled = false;
            var info = serviceFormatter.ReadNodeValue(message, "info");
            switch (info)
            {
                case "zwaveRequestDsk":
                    {
                        // Both cases share the same broadcast type; only the info value decides
                        // which device service method receives the message.
                        var zwaveDskBroadcast = serviceFormatter.Deserialize<ZWaveDskBroadcast>(message);
                        deviceService.ZWaveDskBroadcastReceived(zwaveDskBroadcast);
                        isHandled = true;
                    }
                    break;
                case "zwaveReportedDsk":
                    {
                        var zwaveReportedDskBroadcast = serviceFormatter.Deserialize<ZWaveDskBroadcast>(message);
                        deviceService.ZWaveReportedDskBroadcastReceived(zwaveReportedDskBroadcast);
                        isHandled = true;
                    }
                    break;
                // Any other info value, including null, leaves the message unhandled and returns
                // false.
                default:
                    break;
            }
            return isHandled;
        }
    }
}
