/*
 * Hosts the valve status layout and binds it to the given view model, whose StatusText fills the
 * status label under the translated title.
 */
using ZenriDex.Models;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.GardenaNotificationControl
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class GardenaNotificationControl : StackLayout
	{
		public GardenaNotificationControl(GardenaNotificationControlViewModel viewModel)
		{
			InitializeComponent();
			BindingContext = viewModel;
		}
    }
}
