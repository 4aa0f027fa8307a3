/*
 * Builds the card's XAML layout and binds it to the given model, whose TDSValue and
 * OnOpenGraphTappedCommand the markup reads.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.TDSSensorControl
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TDSSensorControl : StackLayout
    {
        public TDSSensorControl(TDSSensorControlModel tdsSensorControlModel)
        {
            InitializeComponent();
            BindingContext = tdsSensorControlModel;
        }
    }
}
