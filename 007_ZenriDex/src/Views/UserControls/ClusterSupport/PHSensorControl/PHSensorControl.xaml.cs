/*
 * Builds the XAML-defined pH card, then binds it to the given model so its value label and tap
 * command read from it.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.PHSensorControl
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PHSensorControl : StackLayout
    {
        public PHSensorControl(PHSensorControlModel phSensorControlModel)
        {
            InitializeComponent();
            // The model must expose PHValue and OnOpenGraphTappedCommand.
            BindingContext = phSensorControlModel;
        }
    }
}
