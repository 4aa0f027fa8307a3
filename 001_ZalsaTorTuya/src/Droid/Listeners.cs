/*
 * The Tuya SDK listeners the Android Tuya service hands to the binding (005): one passes each
 * device a Bluetooth scan finds on, the other turns a Bluetooth configuration's outcome into a result.
 */
using System;
using System.Threading.Tasks;
using Com.Tuya.Smart.Sdk.Config.Ble.Api;
using Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean;

namespace ZalsaTor.Tuya.Droid
{
    internal class ScanCallback : Java.Lang.Object, ITuyaBleScanCallback
    {
        private readonly Action<BLEScanBean> scanned;

        public ScanCallback(Action<BLEScanBean> scanned)
        {
            this.scanned = scanned;
        }

        public void OnResult(BLEScanBean p0) => scanned(p0);
    }

    internal class ConfigListener : Java.Lang.Object, ITuyaBleConfigListener
    {
        public TaskCompletionSource<bool> Result { get; } = new TaskCompletionSource<bool>();

        public void OnSuccessBle(string p0) => Result.TrySetResult(true);

        public void OnFailBle(string p0, string p1, string p2) => Result.TrySetResult(false);
    }
}
