/*
 * Builds the pet water card from its layout and binds it to the given model, which drives row
 * visibility, the switch and both taps.
 */
using ZenriDex.Controls;
using ZenriDex.Helper;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.TuyaPetWaterControl
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TuyaPetWaterControl : StackLayout
    {
        public TuyaPetWaterControl(TuyaPetWaterControlModel tuyaPetWaterControlModel)
        {
            InitializeComponent();
            // Child views inherit this context, so every binding in the layout reads from this one
            // model.
            BindingContext = tuyaPetWaterControlModel;
        }
    }
}
