/*
 * Builds a Xamarin.Forms grid that binds to a DevicesControlModel made from the caller's click
 * listener and endpoint, then loads two SVG icons.
 */
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport.DevicesControl
{
    public partial class DevicesControl : Grid
    {
        public DevicesControl(IDevicesClickedListener devicesClickedListener, string endpoint)
        {
            // Runs first so that schedulerImage and arrowImage exist before their sources are set.
            InitializeComponent();
            this.BindingContext = new DevicesControlModel(devicesClickedListener, string.Empty, endpoint );
      
            schedulerImage.Source =  Helper.Helper.GetSvgImageSource("groups.svg");
            arrowImage.Source =  Helper.Helper.GetSvgImageSource("list_arrowright_white.svg");
            
        }
    }
}
