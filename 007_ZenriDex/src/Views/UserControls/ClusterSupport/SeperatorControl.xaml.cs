/*
 * Code-behind for a thin separator line; its height, colour and opacity all come from its XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SeperatorControl : BoxView
    {
        public SeperatorControl()
        {
            InitializeComponent();
        }
    }
}
