/*
 * The air conditioner's remote (bound to an ACRemoteControlViewModel): power, the set temperature with its down and
 * up keys, the modes (cool, heat, smart, speed, dehumidify) and the fan speeds (auto, low, medium, high).
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.ViewModels.Devices.Tuya.IR;

namespace ZenriDex.Views.Devices.Tuya.IR
{
    public partial class ACRemoteControlTesting : Grid
    {
        public ACRemoteControlTesting()
        {
            InitializeComponent();
            Children.Add(IRRemoteControlBasePage.Key("\uf011", nameof(ACRemoteControlViewModel.SendPowerCommand), null), 1, 0);
            Children.Add(IRRemoteControlBasePage.Key("\uf068", nameof(ACRemoteControlViewModel.SendDelayedTemperatureCommand), "05"), 0, 1);
            var temperature = new Label();
            temperature.SetDynamicResource(StyleProperty, "TemperatureLabel");
            temperature.SetBinding(Label.TextProperty, nameof(ACRemoteControlViewModel.SetTemperature));
            Children.Add(temperature, 1, 1);
            Children.Add(IRRemoteControlBasePage.Key("\uf067", nameof(ACRemoteControlViewModel.SendDelayedTemperatureCommand), "04"), 2, 1);
            Children.Add(Keys(nameof(ACRemoteControlViewModel.SendModeCommand), "02", "\uf2dc", "\uf185", "\uf0d0", "\uf72e", "\uf043"), 0, 3, 2, 3);
            Children.Add(Keys(nameof(ACRemoteControlViewModel.SendFanCommand), "03", "A", "1", "2", "3"), 0, 3, 3, 4);
        }

        /// <summary>
        /// A row of keys sending the command id with the values 00, 01, ... in turn.
        /// </summary>
        private static View Keys(string command, string commandId, params string[] glyphs)
        {
            var row = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.Center };
            for (int i = 0; i < glyphs.Length; i++)
            {
                row.Children.Add(IRRemoteControlBasePage.Key(glyphs[i], command, new DeviceCommandModel { CommandId = commandId, CommandValue = i.ToString("X2") }));
            }
            return row;
        }
    }
}
