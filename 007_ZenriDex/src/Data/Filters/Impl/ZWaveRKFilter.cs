/*
 * Handles the Z-Wave broadcasts tagged zwaveRK and zwaveRepdK. Each one is deserialized into its
 * own type and passed to its own device service method, and the method returns true for either.
 * Any other info value returns false. The async entry point serializes a broadcast object to JSON
 * and runs the same synchronous switch.
 */
using ZenriDex.Data.Device;
using ZenriDex.Manager;
using ZenriDex.Models.Responses;
using Xamarin.Forms;

namespace ZenriDex.Data.Filters.Impl
{
    public class ZWaveRKFilter : IBroadcastMessageFilter, IBroadcastFilter
    {
        private readonly IDeviceService deviceService;
        private readonly IServiceFormatter serviceFormatter;

        public ZWaveRKFilter()
        {
            deviceService = DependencyService.Get<IDeviceService>();
            serviceFormatter = DependencyService.Get<IServiceFormatter>();
        }

        public System.Threading.Tasks.Task<bool> HandleBroadcastAsync(IBroadcast broadcast) => System.Threading.Tasks.Task.FromResult(InterceptMessage(Newtonsoft.Json.JsonConvert.SerializeObject(broadcast)));

        public bool InterceptMessage(string message)
        {
            bool isHandled = false;
            var info = serviceFormatter.ReadNodeValue(message, "info");
            switch (info)
            {
                case "zwaveRK":
                    {
                        var zwaveRKBroadcast = serviceFormatter.Deserialize<ZWaveRKBroadcast>(message);
                        deviceService.ZWaveRKBroadcastReceived(zwaveRKBroadcast);
                        isHandled = true;
                    }
                    break;
                // This case deserializes into ZWaveRepKResponse, a different type from the one the
                // zwaveRK case uses, and calls a separate service method.
                case "zwaveRepdK":
                    {
                        var zwaveRepdKResponse = serviceFormatter.Deserialize<ZWaveRepKResponse>(message);
                        deviceService.ZWaveRepdKBroadcastReceived(zwaveRepdKResponse);
                        isHandled = true;
                    }
                    break;

                // An unmatched or null info value leaves isHandled false, so the manager may log
                // the message as not handled.
                default:
                    break;
            }
            return isHandled;
        }
    }
}
