/*
 * Builds the mirror card from its markup and makes the given model its binding context, so the
 * switch reads and writes that model's IsMirrorToggled property.
 */
using ZenriDex.Controls;
using ZenriDex.Data.Device;
using ZenriDex.Helper;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static ZenriDex.Helper.Constants;

namespace ZenriDex.Views.UserControls.ClusterSupport.CameraMirrorControl
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CameraMirrorControl : StackLayout
    {
        public CameraMirrorControl(CameraMirrorControlModel cameraMirrorControlModel)
        {
            InitializeComponent();
            BindingContext = cameraMirrorControlModel;
        }
    }
}
