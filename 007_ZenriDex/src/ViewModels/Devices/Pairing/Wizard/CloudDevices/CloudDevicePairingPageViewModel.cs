/*
 * Links a partner (cloud) account: the partner's sign-in page is shown in the web view; once the
 * sign-in has redirected back (a page load, or the app resuming after an outside browser) the
 * active integrations are read, and when the partner's one is there the page closes and the
 * partner's devices are fetched.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenriDex.Code.Helpers;
using ZenriDex.Data.CloudToCloud;
using ZenriDex.Data.Device;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices.Pairing.Wizard.CloudDevices
{
    public class CloudDevicePairingPageViewModel : ViewModelBaseFody
    {
        private readonly string url;
        private readonly string category;
        private bool linked;

        public CloudDevicePairingPageViewModel(string url, IDictionary<string, string> headers, string categoryName, string category)
        {
            this.url = url;
            this.category = category;
            CategoryName = categoryName;
            WebviewRequestData = Helper.Helper.CreateWebviewRequest(url, headers);
            CloseCommand = new Command(() => Helper.Helper.PopModalPage());
            PageLoadedCommand = new Command<string>(async loadedUrl =>
            {
                if (loadedUrl != null && !loadedUrl.StartsWith(this.url))
                    await CheckAccountLinkedAsync();
            });
        }

        public string CategoryName { get; }
        public ProgressWebViewRequest WebviewRequestData { get; }
        public bool IsChecking { get; set; }
        public ICommand CloseCommand { get; }
        public ICommand PageLoadedCommand { get; }

        public async Task CheckAccountLinkedAsync()
        {
            if (linked || IsChecking)
                return;

            IsChecking = true;
            try
            {
                var integrations = await DependencyService.Get<ICloudToCloudService>().GetActiveIntegrations();
                linked = integrations?.Data?.Any(i => i.Valid && string.Equals(i.PartnerId, category, System.StringComparison.OrdinalIgnoreCase)) == true;
            }
            finally
            {
                IsChecking = false;
            }

            if (linked)
            {
                Helper.Helper.PopModalPage();
                await DependencyService.Get<IDeviceService>().GetDevicesAsync();
            }
        }
    }
}
