using System.Windows.Input;
using ZenriDex.Views.GatewayBackup;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.GatewayBackup
{
    // Lets the user choose between backing up the current gateway and restoring one of its backups.
    public class SelectGatewayBackupViewModel : ViewModelBase
    {
        public SelectGatewayBackupViewModel()
        {
            OpenBackupCommand = new Command(() => Helper.Helper.NavigatePage(new GatewayBackupPage(true)));
            OpenRestoreCommand = new Command(() => Helper.Helper.NavigatePage(new GatewayRestorePage(true)));
        }

        public ICommand OpenBackupCommand { get; }
        public ICommand OpenRestoreCommand { get; }
    }
}
