/*
 * Builds the device history card from its XAML and binds it to the supplied model, which provides
 * the icon and the tap command.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.DeviceHistoryControl
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeviceHistoryControl : Grid
    {
        public DeviceHistoryControl(DeviceHistoryControlModel deviceHistoryControlModel)
        {
            InitializeComponent();
            // The markup's HistoryIconSource and OnHistoryTappedCommand bindings read from this
            // model.
            BindingContext = deviceHistoryControlModel;
        }
    }
}
