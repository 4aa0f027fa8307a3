using Xamarin.Forms;

namespace ZenriDex.Views.Devices.Tuya
{
    public partial class AddTuyaDeviceAvailableModes : ContentPage
    {
        public AddTuyaDeviceAvailableModes()
        {
            this.InitializeComponent();
        }
    }
}
