using System.Collections.Generic;

namespace ZenriDex.ViewModels.GatewayBackup
{
    // Info pages of backup and restore: the kinds of gateway data a backup holds and a restore brings back.
    public class GatewayBackupInfoViewModel : ViewModelBase
    {
        public List<string> Fields { get; } = new List<string>
        {
            Helper.Helper.GetLocalizedString("rooms"),
            Helper.Helper.GetLocalizedString("groups"),
            Helper.Helper.GetLocalizedString("scenes"),
        };

        public List<string> RestoreInfoContent => Fields;
    }
}
