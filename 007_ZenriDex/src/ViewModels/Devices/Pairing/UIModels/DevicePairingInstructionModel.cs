/*
 * A pairable device as the pairing wizard lists it: its name, pairing category (zigbee, zwave,
 * tuya...), the category it is grouped under, its category icon and the page with its pairing
 * instructions.
 */
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices.Pairing.UIModels
{
    public class DevicePairingInstructionModel
    {
        public string Name { get; set; }
        public string Category { get; set; }
        public string PairingCategory { get; set; }
        public string InstructionURL { get; set; }
        public ImageSource DeviceCategoryIcon { get; set; }
    }
}
