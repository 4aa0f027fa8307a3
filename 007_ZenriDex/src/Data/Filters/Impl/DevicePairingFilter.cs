/*
 * Acts on broadcast JSON whose info node is newDeviceJoining. It deserializes such a message and
 * passes it to the device service, but only when its gatewayId matches the gateway currently
 * selected. HandleBroadcastAsync serializes a broadcast object back to JSON and runs the same
 * synchronous string check, returning an already completed task.
 */
using System;
using ZenriDex.Manager;
using ZenriDex.Models.Device;
using ZenriDex.Models.Responses;
using Xamarin.Forms;
using ZenriDex.Data.Device;
using ZenriDex.Data.Gateway;

namespace ZenriDex.Data.Filters.Impl
{
    public class DevicePairingFilter : IBroadcastMessageFilter, IBroadcastFilter
    {
        private readonly IDeviceService devicesService;
        private readonly IGatewayService gatewayService;
        private readonly IServiceFormatter serviceFormatter;

        public DevicePairingFilter()
        {
            devicesService = DependencyService.Get<IDeviceService>();
            gatewayService = DependencyService.Get<IGatewayService>();
            serviceFormatter = DependencyService.Get<IServiceFormatter>();
        }

        public System.Threading.Tasks.Task<bool> HandleBroadcastAsync(IBroadcast broadcast) => System.Threading.Tasks.Task.FromResult(InterceptMessage(Newtonsoft.Json.JsonConvert.SerializeObject(broadcast)));

        public bool InterceptMessage(string message)
        {
            var info = serviceFormatter.ReadNodeValue(message, "info");
            // Any other info value, or none at all, returns false before any deserialization is
            // done.
            if (String.Equals("newDeviceJoining", info))
            {
                var pairingDevice = serviceFormatter.Deserialize<DevicePairingBroadcast>(message);
                var currentGateway = gatewayService.GetSelectedGateway();
                // With no selected gateway, or a different gatewayId, the message stays unhandled
                // and the manager may log it as such.
                if (currentGateway != null && String.Equals(pairingDevice.gatewayId, currentGateway.gatewayId))
                {
                    devicesService.UpdatePairingDevice(pairingDevice);
                    return true;
                }
            }
            return false;
        }
    }
}
