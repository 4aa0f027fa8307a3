/*
 * Builds the entry's XAML layout, then binds it to the model the caller supplies.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.SaltConcentrationSensorControl
{
    public partial class SaltConcentrationSensorControl : StackLayout
    {
        public SaltConcentrationSensorControl(SaltConcentrationSensorControlModel saltConcentrationSensorControlModel)
        {
            InitializeComponent();
            // The reading label and the tap command in the XAML both look up their values on this
            // model.
            this.BindingContext = saltConcentrationSensorControlModel;
        }
    }
}
