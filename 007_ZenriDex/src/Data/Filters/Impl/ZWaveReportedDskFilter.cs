/*
 * Forwards a DSK broadcast to the device service's reported-DSK handler, on whichever thread
 * called the filter.
 */
namespace ZenriDex.Data.Filters.Impl
{
    using System.Threading.Tasks;
    using ZenriDex.Data.Device;
    using ZenriDex.Models.Responses;
    using Xamarin.Forms;

    public class ZWaveReportedDskFilter: BaseBroadcastFilter<ZWaveDskBroadcast>
    {
        private readonly IDeviceService deviceService;

        public ZWaveReportedDskFilter()
        {
            this.deviceService = DependencyService.Get<IDeviceService>();
        }

        public override Task<bool> HandleBroadcastAsync(ZWaveDskBroadcast broadcast)
        {
           // Unlike the gateway deactivation filter, this is not queued to the main thread.
           deviceService.ZWaveReportedDskBroadcastReceived(broadcast);
            // Always true, since nothing is checked first.
            return Task.FromResult(true);
        }
    }
}
