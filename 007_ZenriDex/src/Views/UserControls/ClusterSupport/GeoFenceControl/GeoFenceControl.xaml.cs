/*
 * Builds the geofence card, whose labels, colours, visibility and tap commands all bind to the
 * supplied model.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.GeoFenceControl
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GeoFenceControl : StackLayout
    {
        public GeoFenceControl(GeoFenceControlModel geoFenceControlModel)
        {
            InitializeComponent();
            BindingContext = geoFenceControlModel;
        }
    }
}
