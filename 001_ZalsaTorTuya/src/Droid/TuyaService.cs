/*
 * The Android Tuya service: pairs devices through the Tuya SDK binding (005). EZ and AP mode start
 * the SDK's configuration with the Wi-Fi details and pairing token and report true once started; the
 * device then shows up through the backend. Bluetooth mode scans with the SDK's BLE Wi-Fi
 * configurator, hands each device found to TuyaServiceCallback, and pairs a chosen one with the
 * key and random the backend gives for it. Cancelling a token stops what it started.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Android.Runtime;
using Com.Tuya.Smart.Config;
using Com.Tuya.Smart.Sdk.Config.Ble.Api;
using Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean;
using ZenriDex.Tuya;
using ZenriDex.Views.Devices.Tuya;
using Xamarin.Forms;

[assembly: Dependency(typeof(ZalsaTor.Tuya.Droid.TuyaService))]

namespace ZalsaTor.Tuya.Droid
{
    public class TuyaService : ITuyaService
    {
        /// <summary>How long a Bluetooth scan runs (ms) unless its token stops it sooner.</summary>
        private const int ScanTimeout = 90000;

        /// <summary>The scan records of the devices found, by device UUID, for pairing one of them.</summary>
        private readonly Dictionary<string, BLEScanBean> scannedDevices = new Dictionary<string, BLEScanBean>();

        public override Task<bool> ConnectDeviceInEzModeAsync(string ssid, string wifiPassword, string token, CancellationToken cancellationToken)
        {
            TuyaEZConfig.Instance.StartConfig(ssid, wifiPassword, token);
            cancellationToken.Register(() => TuyaEZConfig.Instance.StopConfig());
            return Task.FromResult(true);
        }

        public override Task<bool> ConnectDeviceInApModeAsync(string ssid, string wifiPassword, string token, CancellationToken cancellationToken)
        {
            TuyaAPConfig.Instance.StartConfig(Android.App.Application.Context, ssid, wifiPassword, token);
            cancellationToken.Register(() => TuyaAPConfig.Instance.StopConfig());
            return Task.FromResult(true);
        }

        /// <summary>
        /// Completes with true when the SDK reports the device configured, false when it reports a
        /// failure or the token is cancelled.
        /// </summary>
        public override async Task<bool> ConnectDeviceBluetooth(BLEScannedDevice bleScannedDevice, string ssid, string wifiPassword, string token, CancellationToken cancellationToken)
        {
            var keyAndRandom = await GetKeyAndRandom(bleScannedDevice.devUUID);
            scannedDevices.TryGetValue(bleScannedDevice.devUUID, out var scanBean);
            var configParams = new ConfigParamsBuilder()
                .Ssid(ssid)
                .Password(wifiPassword)
                .Token(token)
                .AuthKey(keyAndRandom.mydata.extension?.encrypt_key)
                .Random(keyAndRandom.mydata.extension?.random)
                .ScanBean(scanBean)
                .Build();

            var listener = new ConfigListener();
            using (cancellationToken.Register(() =>
            {
                TuyaConfig.BleWifiInstance.StopConfig(bleScannedDevice.devUUID);
                listener.Result.TrySetResult(false);
            }))
            {
                TuyaConfig.BleWifiInstance.StartConfig(configParams, listener);
                return await listener.Result.Task;
            }
        }

        public override Task<bool> StartScanBluetoothAsync(CancellationTokenSource cancellationToken)
        {
            scannedDevices.Clear();
            TuyaConfig.BleWifiInstance.StartScan(ScanTimeout, new ScanCallback(OnScanned));
            return Task.FromResult(true);
        }

        public override Task<bool> StopScanBluetoothAsync()
        {
            TuyaConfig.BleWifiInstance.StopScan();
            return Task.FromResult(true);
        }

        public override Task<bool> StopPairingProcess()
        {
            TuyaEZConfig.Instance.StopConfig();
            TuyaAPConfig.Instance.StopConfig();
            return Task.FromResult(true);
        }

        /// <summary>Keeps the scan record and passes the device on to TuyaServiceCallback.</summary>
        private void OnScanned(BLEScanBean scanBean)
        {
            // The binding gives BLEScanBean no members, so its uuid field is read as ConfigParams reads its fields.
            var reference = scanBean.JniPeerMembers.InstanceFields.GetObjectValue("uuid.Ljava/lang/String;", scanBean);
            var uuid = JNIEnv.GetString(reference.Handle, JniHandleOwnership.TransferLocalRef);
            scannedDevices[uuid] = scanBean;
            // Without a callback set, this service is the receiver, as in ITuyaService.
            (TuyaServiceCallback ?? this).OnBluethoothDeviceScanned(new BLEScannedDevice { devUUID = uuid });
        }
    }
}
