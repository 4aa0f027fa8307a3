/*
 * Builds the camera-restart card from its XAML and binds it to the given view model, whose
 * IsRestartEnabled and RestartCameraCommand drive the tappable restart label.
 */
using ZenriDex.Helper;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.CameraRestartControl
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CameraRestartControl : StackLayout
    {
        public CameraRestartControl(CameraRestartViewModel cameraRestartViewModel)
        {
            InitializeComponent();
            BindingContext = cameraRestartViewModel;
        }
    }
}
