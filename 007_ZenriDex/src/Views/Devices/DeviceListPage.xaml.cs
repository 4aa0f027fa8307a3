/*
 * Code-behind for a device list page that sets a translated title after loading its layout and
 * clears list selection after every tap.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using ZenriDex.Helper;
using FFImageLoading.Transformations;
using FFImageLoading.Svg.Forms;

namespace ZenriDex.Views.Devices
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DeviceListPage : ContentPage
	{
        public DeviceListPage()
        {
            InitializeComponent();

            this.Title = "device_list_title".Translate();
            // listView only exists after InitializeComponent has run, so the handler must be
            // attached after it.
            listView.ItemSelected += (sender, e) =>
            {
                ((ListView)sender).SelectedItem = null;
            };
        }
	}
}
