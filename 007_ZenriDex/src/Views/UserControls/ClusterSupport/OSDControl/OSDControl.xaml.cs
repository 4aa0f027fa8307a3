/*
 * Builds the compiled XAML row, then gives it the model that its switch binds to.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.OSDControl
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OSDControl : StackLayout
    {
        public OSDControl(OSDControlModel oSDControlModel)
        {
            InitializeComponent();

            // The switch's IsOSDToggled binding resolves against this model once it is set here.
            BindingContext = oSDControlModel;
        }
    }
}
