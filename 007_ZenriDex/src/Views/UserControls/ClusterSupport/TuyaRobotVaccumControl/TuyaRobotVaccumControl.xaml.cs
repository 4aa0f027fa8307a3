/*
 * Builds the card from its compiled markup and binds it to the supplied model.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.TuyaRobotVaccumControl
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TuyaRobotVaccumControl : StackLayout
	{
		public TuyaRobotVaccumControl(TuyaRobotVaccumControlModel tuyaRobotVaccumControlModel)
		{
			InitializeComponent();
			// Every row's text, visibility and tap command is read from this model.
			BindingContext = tuyaRobotVaccumControlModel;
		}
	}
}
