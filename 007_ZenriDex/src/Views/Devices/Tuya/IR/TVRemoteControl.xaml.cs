/*
 * Code-behind for a StackLayout view whose controls come from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Devices.Tuya.IR
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TVRemoteControl : StackLayout
    {
        public TVRemoteControl()
        {
            // Loads the XAML-declared children into this layout.
            InitializeComponent();
        }
    }
}
