/*
 * Builds the gas sensor card from its XAML and binds it to the supplied model.
 */
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport.TuyaGasSensorControl
{
    public partial class TuyaGasSensorControl : StackLayout
    {
        public TuyaGasSensorControl(TuyaGasSensorControlModel tuyaGasSensorControlModel)
		{
			this.InitializeComponent();
			// The model feeds every binding: visibility flags, the LEL reading and StartCommand.
			BindingContext = tuyaGasSensorControlModel;
		}
    }
}
