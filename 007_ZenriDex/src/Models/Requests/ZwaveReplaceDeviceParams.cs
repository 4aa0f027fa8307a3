/*
 * Names the device to replace by its deviceId.
 */
namespace ZenriDex.Models.Requests
{
    public class ZwaveReplaceDeviceParams
    {
        public string deviceId { get; set; }
    }
}
