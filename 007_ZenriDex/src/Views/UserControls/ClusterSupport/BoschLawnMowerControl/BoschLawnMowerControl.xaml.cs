/*
 * Builds the XAML layout, gives every button in it Android's default padding and shadow, and then
 * binds the layout to the view model that supplies the commands, visibility flags and status text.
 */
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.BoschLawnMowerControl
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BoschLawnMowerControl : StackLayout
    {
        public BoschLawnMowerControl(BoschLawnMowerControlViewModel viewModel)
        {
            InitializeComponent();

            // Descendants() walks the tree that InitializeComponent creates, so this loop must run
            // after it.
            foreach (var button in Descendants().OfType<Xamarin.Forms.Button>())
            {
                // These settings apply only when running on Android.
                button.On<Android>().SetUseDefaultPadding(true).SetUseDefaultShadow(true);
            }
            BindingContext = viewModel;
        }
    }
}
