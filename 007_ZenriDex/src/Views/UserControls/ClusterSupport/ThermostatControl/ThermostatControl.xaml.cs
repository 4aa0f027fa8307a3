/*
 * Builds the thermostat panel from its compiled XAML and binds it to a ThermostatControlModel made
 * from the given endpoint, incap and listener.
 */
using ZenriDex.Models.Responses;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.ThermostatControl
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ThermostatControl : StackLayout
    {
        public ThermostatControl(string endpoint, Incap incap, IThermostateInteractionListener thermostateClickedListener)
        {
            InitializeComponent();
            // Every binding in the XAML, including both tap commands, reads from this model.
            BindingContext = new ThermostatControlModel(endpoint, incap, thermostateClickedListener);
        }
    }
}
