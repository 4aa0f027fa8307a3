/*
 * Builds the ORP reading card from its markup, then binds it to the given model, which supplies
 * the shown value and the tap command.
 */
namespace ZenriDex.Views.UserControls.ClusterSupport.ORPSensorControl
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    public partial class ORPSensorControl : StackLayout
    {
        public ORPSensorControl(ORPSensorControlModel orpSensorControlModel)
        {
            InitializeComponent();
            this.BindingContext = orpSensorControlModel;
        }
    }
}
