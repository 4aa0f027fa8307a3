/*
 * Names the device to remove by its deviceId.
 */
namespace ZenriDex.Models.Requests
{
    public class ZwaveRemoveDeviceParams
    {
        public string deviceId { get; set; }
    }
}
