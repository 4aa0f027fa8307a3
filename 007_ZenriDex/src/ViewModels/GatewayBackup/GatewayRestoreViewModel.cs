/*
 * Loads the current gateway's backup list each time the page becomes active and wraps each entry
 * in a GatewayRestoreItemViewModel. Choosing an entry prompts for a passphrase and sends a restore
 * request carrying that entry's backup reference. CurrentState drives the page layout through the
 * Loading, Empty, None, Saving, Success and Error states. Both flows catch any exception and
 * switch to Error instead of throwing.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Xamarin.CommunityToolkit.UI.Views;
using ZenriDex.Data;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.GatewayBackup
{
    // Lists the current gateway's cloud backups (GA gateway_backup/list_backups_metadata) and
    // restores the chosen one with the passphrase the user enters (GA gateway_backup/restore_cloud).
    public class GatewayRestoreViewModel : ViewModelBase
    {
        public GatewayRestoreViewModel(bool fromSelectPage, string deviceId = null, string endpointId = null)
        {
            ChosenBackupComand = new Command<GatewayRestoreItemViewModel>(OnBackupChosen);
        }

        public ICommand ChosenBackupComand { get; }

        public ObservableCollection<GatewayRestoreItemViewModel> Backups { get; } = new ObservableCollection<GatewayRestoreItemViewModel>();

        private LayoutState currentState;
        public LayoutState CurrentState
        {
            get { return currentState; }
            set { SetProperty(ref currentState, value); }
        }

        private string customState;
        public string CustomState
        {
            get { return customState; }
            set { SetProperty(ref customState, value); }
        }

        /// <summary>
        /// The id is read from app state on each access, so every request uses the gateway that is
        /// current when it is sent.
        /// </summary>
        private static string GatewayId => ((App)Application.Current).State.CurrentGatewayId;

        public override async void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            CurrentState = LayoutState.Loading;
            try
            {
                var response = await DependencyService.Get<BackendServicesFactory>().BackendHandler
                    .SendAsync<ListBackupsMetadataRequest, ListBackupsMetadataResponse>(new ListBackupsMetadataRequest(GatewayId));
                // The list is cleared only after a response arrives. An exception therefore leaves
                // the previous entries in the collection while the Error state is shown.
                Backups.Clear();
                // A null response or null data is treated as an empty list, which leads to the
                // Empty state rather than an exception.
                foreach (var backup in response?.data ?? new System.Collections.Generic.List<BackupMetadata>())
                {
                    Backups.Add(new GatewayRestoreItemViewModel(backup));
                }
                // For example, three backups give None (the plain list), and zero backups give
                // Empty.
                CurrentState = Backups.Count == 0 ? LayoutState.Empty : LayoutState.None;
            }
            catch (Exception)
            {
                CurrentState = LayoutState.Error;
            }
        }

        private async void OnBackupChosen(GatewayRestoreItemViewModel item)
        {
            var passphrase = await Application.Current.MainPage.DisplayPromptAsync(
                Helper.Helper.GetLocalizedString("gateway_backup_restore"),
                Helper.Helper.GetLocalizedString("Password"),
                Helper.Helper.GetLocalizedString("ok"),
                Helper.Helper.GetLocalizedString("cancel"));
            // A null result means the prompt was cancelled. An empty string, from OK pressed with
            // nothing typed, is not null and still sends a restore.
            if (passphrase == null)
            {
                return;
            }

            CurrentState = LayoutState.Saving;
            try
            {
                var response = await DependencyService.Get<BackendServicesFactory>().BackendHandler
                    .SendAsync<RestoreFromCloudRequest, BackendResponse>(new RestoreFromCloudRequest(GatewayId, passphrase, item.Backup));
                // The state stays Saving until the request returns. Only a status of exactly "ok"
                // gives Success.
                CurrentState = response?.status == "ok" ? LayoutState.Success : LayoutState.Error;
            }
            catch (Exception)
            {
                CurrentState = LayoutState.Error;
            }
        }
    }
}
