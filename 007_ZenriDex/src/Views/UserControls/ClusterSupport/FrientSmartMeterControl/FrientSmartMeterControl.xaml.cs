/*
 * Builds the card from its XAML and binds it to the given model, whose PulseConfigurationValue
 * fills the value label and whose OpenBottomSheetCommand runs when that label is tapped.
 */
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport.FrientSmartMeterControl
{
    public partial class FrientSmartMeterControl:StackLayout
    {
        public FrientSmartMeterControl(FrientSmartMeterControlModel smartMeterControlModel)
        {
            InitializeComponent();
            BindingContext = smartMeterControlModel;
        }
    }
}
