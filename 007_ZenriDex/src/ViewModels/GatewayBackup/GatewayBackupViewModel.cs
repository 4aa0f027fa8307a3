/*
 * Sends one export request for the current gateway with the typed passphrase and reports the
 * outcome as a toast with an OK button. The busy indicator is shown before the request and hidden
 * on both the response path and the exception path, so it is hidden once the request finishes or
 * throws.
 */
using System;
using System.Windows.Input;
using ZenriDex.Data;
using ZenriDex.Models.Requests;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.GatewayBackup
{
    // Creates a cloud backup of the current gateway, protected by the passphrase the user enters
    // (GA gateway_backup/export_cloud).
    public class GatewayBackupViewModel : ViewModelBase
    {
        public GatewayBackupViewModel(bool fromSelectPage, string deviceId = null, string endpointId = null)
        {
            BackupCommand = new Command(OnBackup);
        }

        public ICommand BackupCommand { get; }

        private string passphrase;
        public string Passphrase
        {
            get { return passphrase; }
            set { SetProperty(ref passphrase, value); }
        }

        private async void OnBackup()
        {
            DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
            try
            {
                // The passphrase and the gateway id are read when the button is tapped, so the
                // latest typed value and the gateway current at that moment are used.
                var request = new ExportCloudRequest(Passphrase, ((App)Application.Current).State.CurrentGatewayId);
                var response = await DependencyService.Get<BackendServicesFactory>().BackendHandler.SendAsync<ExportCloudRequest, BackendResponse>(request);
                HideIndicator();
                // A null response or any status other than exactly "ok" gives the error toast.
                ShowToast(Helper.Helper.GetLocalizedString(response?.status == "ok" ? "done" : "unknown_error_message"), Helper.Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
            }
            catch (Exception)
            {
                HideIndicator();
                ShowToast(Helper.Helper.GetLocalizedString("unknown_error_message"), Helper.Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
            }
        }
    }
}
