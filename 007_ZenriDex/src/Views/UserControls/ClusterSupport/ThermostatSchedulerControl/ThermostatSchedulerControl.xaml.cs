/*
 * A Xamarin.Forms grid for a thermostat scheduler entry, bound to a model built from the click
 * listener, endpoint and cluster id, with two SVG icons loaded into its XAML images.
 */
using ZenriDex.Helper;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.ThermostatSchedulerControl {

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ThermostatSchedulerControl : Grid { 
        public ThermostatSchedulerControl (IThermostatSchedulerClickedListener schedulerClickedListener, string endpoint, string clusterId) { 
            InitializeComponent ();
            // Set after InitializeComponent so the XAML bindings resolve against this model.
            this.BindingContext = new ThermostatSchedulerControlModel (schedulerClickedListener, endpoint, clusterId);

            // The named images exist only once InitializeComponent has run, so the icons are
            // assigned here.
            this.schedulerImage.Source = Helper.Helper.GetSvgImageSource ("scheduler.svg");
            this.arrowImage.Source = Helper.Helper.GetSvgImageSource ("list_arrowright_white.svg");
        }
    }
}
