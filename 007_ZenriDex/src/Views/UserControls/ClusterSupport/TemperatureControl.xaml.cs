/*
 * Builds the tile's model from incap: the value under key "0000", if present, is converted by
 * Helper.ComputeTemperature.
 */
using ZenriDex.Models.Responses;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemperatureControl : StackLayout
    {
        public TemperatureControl(ITemperatureClickedListener temperatureClickedListener, string endpoint, string clusterId, Incap incap)
        {
            // Without that key the value label shows an empty string.
            string temperature = string.Empty;
            if (incap.ContainsKey("0000")) {
                temperature = Helper.Helper.ComputeTemperature(incap["0000"].ToString());
            }
            BindingContext = new TemperatureControlModel(temperatureClickedListener, endpoint, clusterId, temperature);
            InitializeComponent ();
        }
    }
}
