/*
 * Loads the compiled card layout and makes the given view model its binding context, so the card
 * shows that model's MoldSensorValue and runs its OnMoldSensorTappedCommand on tap.
 */
using ZenriDex.Views.UserControls.ClusterSupport.MoldDetectorControl;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.MoldDetectorControl
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MoldDetectorControl : StackLayout
    {
        public MoldDetectorControl(MoldDetectorControlViewModel moldDetectorControlViewModel)
        {
            InitializeComponent();

            BindingContext = moldDetectorControlViewModel;
        }
    }
}
