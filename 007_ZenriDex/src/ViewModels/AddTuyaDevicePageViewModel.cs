/*
 * View model for a device pairing page. It keeps the Wi-Fi name, password and pairing token as
 * change-notifying properties, and its commands start EZ-mode or AP-mode pairing through the Tuya
 * service. It also fetches a pair token through the backend handler. Both pairing commands share
 * the pairingExchange flag, so only one pairing attempt of either kind runs at a time. The Token
 * text is passed to the service as it stands, so a token should be fetched before pairing.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Input;
using ZenriDex.Data;
using ZenriDex.Models.Requests;
using ZenriDex.Tuya;
using Xamarin.Forms;

namespace ZenriDex.ViewModels
{
    public class AddTuyaDevicePageViewModel : ViewModelBaseFody
    {
        private string ssid;
        private string wifiPassword;
        private string token;

        /// <summary>
        /// Simple Exchange storage to ensure that the pairing process is not executed multiple times at the same time.
        /// </summary>
        protected int pairingExchange;

        protected ITuyaService TuyaService { get; }
        protected IBackendHandler WebSocketOperationManager { get; }

        public AddTuyaDevicePageViewModel(ITuyaService tuyaService, IBackendHandler webSocketOperationManager)
        {
            TuyaService = tuyaService;
            WebSocketOperationManager = webSocketOperationManager;

            // Each command wraps an async void method, so the command never awaits the work.
            // Errors are caught inside each method instead.
            StartPairing = new Command(StartPairingAsync);
            StartAPPairing = new Command(StartAPPairingAsync);
            GetToken = new Command(GetTokenAsync);

            SSID = "normevo";
            WifiPassword = "*****";
            Token = "Please retrieve a fresh token!";
        }

        public string SSID
        {
            get => ssid;
            set
            {
                // The ordinal comparison skips a redundant PropertyChanged when a binding writes
                // back the same value. The other two setters follow the same rule.
                if (string.Equals(ssid, value, StringComparison.Ordinal))
                    return;

                ssid = value;
                OnPropertyChanged(nameof(SSID));
            }
        }

        public string WifiPassword
        {
            get => wifiPassword;
            set
            {
                if (string.Equals(wifiPassword, value, StringComparison.Ordinal))
                    return;

                wifiPassword = value;
                OnPropertyChanged(nameof(WifiPassword));
            }
        }

        public string Token
        {
            get => token;
            set
            {
                if (string.Equals(token, value, StringComparison.Ordinal))
                    return;

                token = value;
                OnPropertyChanged(nameof(Token));
            }
        }

        public ICommand StartPairing { get; }

        public ICommand StartAPPairing { get; }

        public ICommand StopPairing { get; }

        public ICommand GetToken { get; }

        public async void StartPairingAsync()
        {
            // Atomically moves the flag from 0 to 1. If it was already 1, an EZ or AP pairing is
            // in progress and this call does nothing.
            if (Interlocked.CompareExchange(ref pairingExchange, 1, 0) == 0)
            {
                try
                {
                    await TuyaService.ConnectDeviceInEzModeAsync(SSID, WifiPassword, Token, CancellationToken.None);
                }
                catch (Exception)
                {
                }
                finally
                {
                    // The flag is reset in finally, so a pairing that throws still frees the flag
                    // for the next attempt. The exception itself is discarded.
                    pairingExchange = 0;
                }
            }
        }
        
        public async void StartAPPairingAsync()
        {
            // Same guard as EZ pairing on the same flag, so AP and EZ pairing exclude each other.
            if (Interlocked.CompareExchange(ref pairingExchange, 1, 0) == 0)
            {
                try
                {
                    await TuyaService.ConnectDeviceInApModeAsync(SSID, WifiPassword, Token, CancellationToken.None);
                }
                catch (Exception)
                {
                }
                finally
                {
                    pairingExchange = 0;
                }
            }
        }

        public async void GetTokenAsync()
        {
            try
            {
                // Sends a "tuya" cloud action with an empty parameter dictionary and reads the
                // reply as GetPairTokenResponse, whose Token is its Data string.
                var response = await WebSocketOperationManager.SendAsync<CloudActionRequest, GetPairTokenResponse>(
                    new CloudActionRequest("tuya", "get_pair_token", new Dictionary<string, string>()));

                Token = response.Token;

            }
            catch (Exception)
            {
                // On any exception the property holds a readable message instead of a token. A
                // pairing started afterwards would pass that text on as the token.
                Token = "Token request failed (maybe no internet connection?)";
            }
        }
    }
}
