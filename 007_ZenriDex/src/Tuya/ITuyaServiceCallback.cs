/*
 * Receives the Bluetooth devices a Tuya scan finds.
 */
using ZenriDex.Views.Devices.Tuya;

namespace ZenriDex.Tuya
{
    public interface ITuyaServiceCallback
    {
        void OnBluethoothDeviceScanned(BLEScannedDevice bleScannedDevice);
    }
}
