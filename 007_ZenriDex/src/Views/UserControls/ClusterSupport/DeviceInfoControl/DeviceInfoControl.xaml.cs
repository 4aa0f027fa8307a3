/*
 * Builds a tappable card whose model's command, bound by the tap gesture, opens a firmware page
 * for the device id and title given at construction.
 */
using ZenriDex.Helper;
using ZenriDex.Views.Devices.Tuya;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport.DeviceInfoControl
{
    public partial class DeviceInfoControl : StackLayout
    {
        public DeviceInfoControl(DeviceInfoControlModel deviceInfoControlModel)
        {
            this.InitializeComponent();
            // The frame's tap gesture binds to DeviceInfoTappedCommand, so this context must be
            // the model.
            this.BindingContext = deviceInfoControlModel;
        }
    }

    public class DeviceInfoControlModel
    {
        public DeviceInfoControlModel(string deviceId, string deviceTitle)
        {
            // The lambda captures deviceId and deviceTitle, so every tap pushes a new firmware
            // page for the same device.
            this.DeviceInfoTappedCommand = new Command(() =>
            {
                Helper.Helper.NavigatePage(new DeviceFirmwarePage(deviceId, deviceTitle));
            });
        }

        public ICommand DeviceInfoTappedCommand { get; }
    }
}
