/*
 * A generated offline door lock password as the backend returns it: its id (used to rename it),
 * its name and the passcode.
 */
namespace ZenriDex.ViewModels.Devices.Tuya
{
    public class OfflinePasswordData
    {
        public string id { get; set; }
        public string name { get; set; }
        public string pwd { get; set; }
    }
}
