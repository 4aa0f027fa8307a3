/*
 * Copies one backup's metadata into read-only display values. It keeps the backup reference for
 * the restore request, the name, the date converted to local time in the culture's short
 * date-and-time ("g") format, and the device and rule counts.
 */
using ZenriDex.Models.Responses;

namespace ZenriDex.ViewModels.GatewayBackup
{
    // One cloud backup in the restore list.
    public class GatewayRestoreItemViewModel
    {
        public GatewayRestoreItemViewModel(BackupMetadata backup)
        {
            Backup = backup.backup;
            TopTextRow = backup.name;
            Timestamp = backup.date.ToLocalTime().ToString("g");
            DevicesCount = backup.devices;
            RulesCount = backup.rules;
        }

        public string Backup { get; }
        public string TopTextRow { get; }
        public string Timestamp { get; }
        public int DevicesCount { get; }
        public int RulesCount { get; }
    }
}
