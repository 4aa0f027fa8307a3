/*
 * A Xamarin.Forms stack layout whose XAML is compiled and whose content binds to a
 * CameraFlipContolModel passed to its constructor.
 */
using Xamarin.Forms;
using Xamarin.Forms.StyleSheets;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.CameraFlipControl
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CameraFlipControl : StackLayout
    {
        public CameraFlipControl()
        {
        }

        public CameraFlipControl(CameraFlipContolModel cameraFlipContolModel)
        {
            InitializeComponent();
            // Bindings declared in the XAML read their values from this model.
            BindingContext = cameraFlipContolModel;
        }
    }
}
