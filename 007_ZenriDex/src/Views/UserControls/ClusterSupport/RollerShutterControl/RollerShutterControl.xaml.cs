/*
 * Builds the roller shutter settings card from its XAML layout and binds every control in it to
 * the given model.
 */
using MQTTnet.Protocol;
using Newtonsoft.Json.Linq;
using ZenriDex.Controls;
using ZenriDex.Helper;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.RollerShutterControl
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RollerShutterControl : StackLayout
    {
        public RollerShutterControl(RollerShutterControlModel rollerShutterControlModel)
        {
            InitializeComponent();

            // Child views inherit this context, so their bindings read ShouldSendRequest,
            // StartCommand, ShowDirectionControl and IsSwitchEnabled from the model.
            BindingContext = rollerShutterControlModel;
        }
    }
}
