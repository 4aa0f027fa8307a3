/*
 * The firmware update states a device reports in attribute FF00 of its OTA cluster (0019).
 */
namespace ZenriDex.ViewModels.Devices.Tuya
{
    public class FirmwareStatusControl
    {
        public enum FirmwareStatus
        {
            Unknown,
            LatestFirmwareAvailable,
            UpgradeAvailable,
            UpgradeFailed,
            Upgrading,
            UpgradeScheduled
        }
    }
}
