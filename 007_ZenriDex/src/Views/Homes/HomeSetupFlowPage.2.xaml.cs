using Xamarin.Forms;

namespace ZenriDex.Views.Homes
{
	public partial class HomeSetupFlowPage : ContentPage
	{
	}
}
