/*
 * Builds the fan card from compiled XAML and binds it to the given model.
 */
using ZenriDex.Views.UserControls.ClusterSupport.TuyaFanControl;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.TuyaFanControl
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TuyaFanControl : StackLayout
    {
        public TuyaFanControl(TuyaFanControlModel tuyaFanControlModel)
        {
            InitializeComponent();

            // Every row's visibility, value and tap command binds to this model.
            BindingContext = tuyaFanControlModel;
        }
    }
}
