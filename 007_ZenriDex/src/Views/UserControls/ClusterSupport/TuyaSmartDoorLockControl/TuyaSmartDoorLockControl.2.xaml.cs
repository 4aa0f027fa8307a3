/*
 * Code-behind that loads the control's compiled XAML layout, a vertical StackLayout, when the
 * control is constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.TuyaSmartDoorLockControl
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TuyaSmartDoorLockControl : StackLayout
    {
        public TuyaSmartDoorLockControl()
        {
            InitializeComponent();
        }
    }
}
