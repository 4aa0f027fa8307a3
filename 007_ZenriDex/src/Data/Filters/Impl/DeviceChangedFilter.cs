namespace ZenriDex.Data.Filters.Impl
{
    using System.Threading.Tasks;
    using ZenriDex.Data.Device;
    using ZenriDex.Data.Gateway;
    using ZenriDex.Models.Responses;
    using Xamarin.Forms;

    /// <summary>
    /// Applies device broadcasts of the selected gateway to the device list: attribute reports (not
    /// the gateway's own, cluster 0000 on endpoint 00), new or changed devices and removed devices.
    /// </summary>
    public class DeviceChangedFilter : IBroadcastFilter
    {
        private readonly IDeviceService deviceService;
        private readonly IGatewayService gatewayService;

        public DeviceChangedFilter()
        {
            this.deviceService = DependencyService.Get<IDeviceService>();
            this.gatewayService = DependencyService.Get<IGatewayService>();
        }

        public Task<bool> HandleBroadcastAsync(IBroadcast broadcast)
        {
            switch (broadcast)
            {
                // The device list changes on the main thread, where the pages read it and where a device list fetched
                // by a page lands, so a broadcast is applied after a list answered before it.
                case AttributeBroadCast report when gatewayService.IsGatewayInCurrentUIContext(report.gatewayId) && !(report.cluster_id == "0000" && report.endpoint == "00"):
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                    {
                        deviceService.UpdateDevice(report);
                        deviceService.UpdateDeviceProperty(report);
                    });
                    return Task.FromResult(true);
                case AddDeviceBroadcast added when gatewayService.IsGatewayInCurrentUIContext(added.gatewayId):
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() => deviceService.AddDevice(added));
                    return Task.FromResult(true);
                case DeviceRemoveResponse removed when gatewayService.IsGatewayInCurrentUIContext(removed.gatewayId):
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() => deviceService.RemoveDevice(removed));
                    return Task.FromResult(true);
                default:
                    return Task.FromResult(false);
            }
        }
    }
}
