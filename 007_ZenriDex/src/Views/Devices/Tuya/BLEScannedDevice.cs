/*
 * A Tuya device found by a Bluetooth scan, identified by its device UUID.
 */
namespace ZenriDex.Views.Devices.Tuya
{
    public class BLEScannedDevice
    {
        public string devUUID { get; set; }
    }
}
