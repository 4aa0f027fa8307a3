/*
 * Forwards a DSK broadcast to the device service's DSK handler, taking the same broadcast type as
 * the reported-DSK filter but calling a different service method.
 */
namespace ZenriDex.Data.Filters.Impl
{
    using System.Threading.Tasks;
    using ZenriDex.Data.Device;
    using ZenriDex.Models.Responses;
    using Xamarin.Forms;

    public class ZWaveRequestDskFilter: BaseBroadcastFilter<ZWaveDskBroadcast>
    {
        private IDeviceService deviceService;

        public ZWaveRequestDskFilter()
        {
            this.deviceService = DependencyService.Get<IDeviceService>();
        }

        public override Task<bool> HandleBroadcastAsync(ZWaveDskBroadcast broadcast)
        {
            deviceService.ZWaveDskBroadcastReceived(broadcast);
            // Always true, with no check before the call.
            return Task.FromResult(true);
        }
    }
}
