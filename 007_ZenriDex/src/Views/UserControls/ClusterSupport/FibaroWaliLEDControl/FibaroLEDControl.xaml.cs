/*
 * Code-behind for an LED on/off row; after the XAML loads, it sets the given FibaroLedControlModel
 * as BindingContext so the switch binds to IsSwitchEnabled.
 */
using ZenriDex.Models.Responses;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static ZenriDex.Helper.Constants;
using static ZenriDex.Helper.Helper;

namespace ZenriDex.Views.UserControls.ClusterSupport.FibaroWaliLEDControl
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FibaroLEDControl : StackLayout
	{
		public FibaroLEDControl (FibaroLedControlModel fibaroLedControlModel)
		{
			InitializeComponent ();
			BindingContext = fibaroLedControlModel;
		}
	}
}
