/*
 * A command of an IR remote button: the command id and the value sent with it.
 */
namespace ZenriDex.ViewModels.Devices.Tuya.IR
{
    public class DeviceCommandModel
    {
        public string CommandId { get; set; }
        public string CommandValue { get; set; }
    }
}
