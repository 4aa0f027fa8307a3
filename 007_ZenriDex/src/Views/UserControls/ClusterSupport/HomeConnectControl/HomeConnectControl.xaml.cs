/*
 * Xamarin.Forms stack layout that builds its XAML-defined children, then binds them to the given
 * view model.
 */
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport.HomeConnectControl
{
    public partial class HomeConnectControl : StackLayout
    {
        public HomeConnectControl(HomeConnectControlModel viewModel)
        {
            InitializeComponent();

            BindingContext = viewModel;
        }
    }
}
