/*
 * Builds the card's XAML layout, then sets the supplied view model as its binding context, so the
 * icon, title, description and tap command bind to it.
 */
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.NavigationControl
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NavigationControl {
        public NavigationControl(NavigationControlViewModel viewModel) {
            InitializeComponent();
            BindingContext = viewModel;
        }
    }
}
