/*
 * Builds the CO2 tile from its XAML and binds it to the given model, which supplies the displayed
 * reading and tap command.
 */
using ZenriDex.Helper;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.CO2Control
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class CO2Control : StackLayout
    {
        public CO2Control(CO2ControlModel cO2ControlModel)
        {
            this.InitializeComponent();
            // The XAML's CO2Value label and frame tap command resolve against this model.
            this.BindingContext = cO2ControlModel;
        }
    }
}
