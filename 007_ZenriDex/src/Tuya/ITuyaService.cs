/*
 * Supplies the shared part of device pairing: subclasses implement the abstract connect and scan
 * methods, while this base fetches pairing credentials from the backend and owns the cancellation
 * source of the current Bluetooth scan. Both credential fetches pick a gateway the same way and
 * try the backend up to three times, logging each failure. A scan is started through the public
 * overload, which stores its source and registers a stop. Cancelling that source stops the scan,
 * which TriggerCurrentTokenCancelation and the scanned-device confirmation both do.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ZenriDex.Data.Gateway;
using ZenriDex.Models.Gateway;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;
using ZenriDex.Views.Devices.Tuya;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace ZenriDex.Tuya
{
    /// <summary>
    /// Implements the callback interface itself, so it can be the default receiver of scanned
    /// devices when no other callback is given.
    /// </summary>
    public abstract class ITuyaService : ITuyaServiceCallback
    {
        /// <summary>
        /// Re-resolved from DependencyService at the start of each credential fetch and only used
        /// when the homes feature is enabled.
        /// </summary>
        private ZenriDex.Data.Gateway.IGatewayService gatewayService;
        /// <summary>
        /// Source of the current scan, or null when none is tracked; replaced by the scan start
        /// overload and cleared by TriggerCurrentTokenCancelation.
        /// </summary>
        public CancellationTokenSource cancellationToken;
        public abstract Task<bool> ConnectDeviceInEzModeAsync(string ssid, string wifiPassword, string token, CancellationToken cancellationToken);
        public abstract Task<bool> ConnectDeviceInApModeAsync(string ssid, string wifiPassword, string token, CancellationToken cancellationToken);
        public abstract Task<bool> ConnectDeviceBluetooth(BLEScannedDevice bleScannedDevice, string ssid, string wifiPassword, string token, CancellationToken cancellationToken);
        public abstract Task<bool> StopScanBluetoothAsync();
        public abstract Task<bool> StopPairingProcess();
        public abstract Task<bool> StartScanBluetoothAsync(CancellationTokenSource cancellationToken);
        public ITuyaServiceCallback TuyaServiceCallback { get; set; }

        /// <summary>
        /// Returns on the first response whose Status is "ok". Otherwise, after three failed or
        /// throwing attempts, it returns whatever was last assigned: the placeholder with an empty
        /// status if every attempt threw.
        /// </summary>
        public async Task<GetKeyAndRandomResponse> GetKeyAndRandom(string uuid)
        {
            gatewayService = DependencyService.Get<ZenriDex.Data.Gateway.IGatewayService>();
            GetKeyAndRandomResponse response = new GetKeyAndRandomResponse("", new GetKeyAndRandomResponse.Data());
            
            int invokeTimes = 0;
            bool hasToken = false;

            while (invokeTimes < 3 && !hasToken)
            {
                try
                {
                    GatewayModel tuyaDevice;

                    // With the homes feature on, the selected gateway is used. Otherwise the first
                    // gateway whose sku and level match the fixed strings is used; First throws if
                    // none does, and the catch counts that as a failed attempt.
                    if (((App)Application.Current).State.GetLoginResponse.data.channelInfo.features?.homes?.enabled == true)
                        tuyaDevice = gatewayService.GetSelectedGateway();
                    else
                        tuyaDevice = ((App)Application.Current).State.Gateways.First(p => String.Equals(p.sku, "tuya") && p.level.Equals("owner"));

                    response = await DependencyService.Get<ZenriDex.Data.BackendServicesFactory>().BackendHandler.SendAsync(new GetKeyAndRandomRequest(uuid, tuyaDevice));

                    if (response != null && response.Status == "ok")
                    {
                        hasToken = true;
                        return response;
                    }

                    invokeTimes++;
                    DependencyService.Get<ILogManager>().GetLog().Warn($"An error occurred while fetching the token.",
                        LogsToWrite.ViewmodeLogs, nameof(GetKeyAndRandom));
                }
                catch (Exception e)
                {
                    invokeTimes++;
                    DependencyService.Get<ILogManager>().GetLog().Warn($"An error occurred while fetching the token.{e}", LogsToWrite.NativeLogs, nameof(GetKeyAndRandom));
                }
            }

            return response;
        }

        /// <summary>
        /// Cancelling fires the stop callback registered when the scan started. Nulling the field
        /// makes a repeat call return false and leaves room for the next scan's source.
        /// </summary>
        public bool TriggerCurrentTokenCancelation()
        {
            if (cancellationToken != null)
            {
                cancellationToken.Cancel();
                cancellationToken = null;
                return true;
            }

            return false;
        }

        /// <summary>
        /// A null source returns false without starting anything. An already stored source is
        /// cancelled first, so the previous scan stops through its registered callback before the
        /// new one is tracked.
        /// </summary>
        public Task<bool> StartScanBluetoothAsync(CancellationTokenSource cancellationToken, ITuyaServiceCallback tuyaServiceCallback = null)
        {
            if (cancellationToken == null)
                return Task.FromResult(false);

            if (this.cancellationToken == null)
                this.cancellationToken = cancellationToken;
            else
            {
                this.cancellationToken.Cancel();
                this.cancellationToken = cancellationToken;
            }

            // Without a callback argument, scanned devices go to this object's
            // OnBluethoothDeviceScanned.
            if (tuyaServiceCallback == null)
                TuyaServiceCallback = this;
            else
                TuyaServiceCallback = tuyaServiceCallback;

            // Stops the scan whenever the source is cancelled, by the caller or by
            // TriggerCurrentTokenCancelation.
            this.cancellationToken.Token.Register(() => StopScanBluetoothAsync());

            // Hands the stored source to the abstract overload that performs the scan.
            return StartScanBluetoothAsync(this.cancellationToken);
        }

        /// <summary>
        /// Uses the same gateway choice and three-attempt loop as GetKeyAndRandom, but the result
        /// stays empty unless an attempt gets an "ok" response.
        /// </summary>
        public async Task<string> GetTokenAsync()
        {
            gatewayService = DependencyService.Get<ZenriDex.Data.Gateway.IGatewayService>();
            var token = string.Empty;
            int invokeTimes = 0;
            bool hasToken = false;

            while (invokeTimes < 3 && !hasToken)
            {
                try
                {
                    GatewayModel tuyaDevice;

                    if (((App)Application.Current).State.GetLoginResponse.data.channelInfo.features?.homes?.enabled == true)
                        tuyaDevice = gatewayService.GetSelectedGateway();
                    else
                        tuyaDevice = ((App)Application.Current).State.Gateways.First(p => String.Equals(p.sku, "tuya") && p.level.Equals("owner"));

                    var response = await DependencyService.Get<ZenriDex.Data.BackendServicesFactory>().BackendHandler.SendAsync(new GetTokenRequest(tuyaDevice));

                    if (response != null && response.Status == "ok")
                    {
                        var data = response.mydata;
                        // The three parts are joined with no separator, so region "eu", token
                        // "abc" and secret "xyz" give "euabcxyz".
                        token = $"{data.region}{data.token}{data.secret}";
                        invokeTimes++;

                        hasToken = true;
                    }
                    else
                    {
                        invokeTimes++;
                        DependencyService.Get<ILogManager>().GetLog().Warn($"An error occurred while fetching the token.",
                            LogsToWrite.ViewmodeLogs, nameof(GetTokenAsync));
                    }
                   
                }
                catch (Exception e)
                {
                    invokeTimes++;
                    DependencyService.Get<ILogManager>().GetLog().Warn($"An error occurred while fetching the token.{e}", 
                        LogsToWrite.ViewmodeLogs, nameof(GetTokenAsync));
                }
            }
            return token;
        }

        /// <summary>
        /// Declared async void, so callers cannot await it or see its exceptions. If the active
        /// page's binding context handles scanned devices, the device is forwarded there; otherwise
        /// the user is asked to confirm it.
        /// </summary>
        public async void OnBluethoothDeviceScanned(BLEScannedDevice bleScannedDevice)
        {
            if (Helper.Helper.GetCurrentActivePage().BindingContext is ITuyaServiceCallback)
            {
                ((ITuyaServiceCallback)Helper.Helper.GetCurrentActivePage().BindingContext).OnBluethoothDeviceScanned(bleScannedDevice);
            }
            else
            {
                var param = await ZenriDex.Helper.Helper.ShowConfirmDialog(ZenriDex.Helper.Helper.GetLocalizedString("tuya_ble_popup_title"), String.Format(ZenriDex.Helper.Helper.GetLocalizedString("tuya_ble_popup_body"), bleScannedDevice.devUUID), ZenriDex.Helper.Helper.GetLocalizedString("remove_module_yes"), ZenriDex.Helper.Helper.GetLocalizedString("remove_module_no"));
                
                // Either answer cancels the current scan. On yes, the scan stops before the Wi-Fi
                // details page opens with the scanned device.
                if (param)
                {
                    TriggerCurrentTokenCancelation();
                    ZenriDex.Helper.Helper.NavigatePage(new AddTuyaDeviceConfirmWifiDetailsPage(null, bleScannedDevice, false));
                }
                else
                    TriggerCurrentTokenCancelation();
            }
        }

    }
}
